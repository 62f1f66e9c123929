/*
 * Room with a floor, visibility and alarm flags, and a list of functions. Clone copies the floor
 * and each function. Merge brings the function list in line with another room: it matches
 * functions by load, type and central and reports adds and removals to the observer when one is
 * given.
 */
namespace OpusTable;

using System.Collections.Generic;
using System;
using System.Linq;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public class Room : ICloneable, IMergable
{
    [JsonProperty("id")] 
    public int Index { get; set; }
    
    [JsonProperty("name")] 
    public string? Name { get; set; }
    
    /// <summary>
    /// Merge iterates this list and the source room's list, so both must be non-null there; Clone
    /// keeps a null list null.
    /// </summary>
    [JsonProperty("functions")] 
    public List<Function> Funtions { get; set; } = null!;

    [JsonProperty("floor")] 
    public Floor Floor { get; set; } = null!;

    [JsonProperty("visible")]
    public bool IsVisble { get; set; }

    [JsonProperty("is_alarm")]
    public bool IsAlarmRoom { get; set; }


    [JsonProperty("sort_order")]
    public int SortOrder { get; set; }

    public object Clone()
    {
        return new Room()
        {
            Index = Index,
            Name = Name,
            Floor = Floor != null ? (Floor) Floor.Clone(): null,
            IsVisble = IsVisble,
            SortOrder = SortOrder,
            IsAlarmRoom = IsAlarmRoom,
            Funtions = Funtions == null ? null : Funtions.Select(x => (Function?) x.Clone()).OfType<Function>().ToList(),
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not Room x)
        {
            return;
        }

        Name = x.Name;
        Floor = x.Floor;
        IsAlarmRoom = x.IsAlarmRoom;
        
        // Adds or merges first; the removal pass below then keeps the added functions because
        // their keys exist in the source.
        foreach (var function in x.Funtions)
        {
            // Inside the lambda, x is the local function, not the source room.
            var localFunction = Funtions.FirstOrDefault(x => x.Load == function.Load && x.FunctionType == function.FunctionType && x.Central == function.Central);
            
            if (localFunction == null)
            {
                Funtions.Add(function);
                changes?.OnNext(new ItemChangedT<Function>(function, Change.Add));
            }
            else
            {
                localFunction.Merge(function, changes);
            }
        }
        
        
        // Iterates a snapshot, since removing from a list inside a foreach over that same list
        // would throw. Example: local keys A and B with source keys B and C leaves B merged, C
        // added and A removed.
        foreach (var function in Funtions.ToList())
        {
            if (x.Funtions.Any(x => x.Load == function.Load && x.FunctionType == function.FunctionType && x.Central == function.Central) == false)
            {
                Funtions.Remove(function);
                changes?.OnNext(new ItemChangedT<Function>(function, Change.Remove));
            }
        }
    }
}
