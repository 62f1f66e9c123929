/*
 * Root configuration read from JSON: name, bus address, passcode, SIP credentials, rooms, devices,
 * audio sources, DoipSettings, miscellaneous functions and alarms. Merge updates a live table from
 * a newly loaded one, reports added and removed rooms, devices and functions to an observer, and
 * finishes with OnCompleted. Clone copies most parts, FilterNonVisibleElements trims hidden rooms
 * and functions in place, and HasItem looks up a bus address among room functions. SIP credentials
 * are passed in and out as copies.
 */
namespace OpusTable;

using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public class OpusTable : ISearchable, ICloneable, IMergable, ISipCredentials
{
    [JsonProperty("door_bell_camera")]
    public int DoorBellCamera { get; set; }
    [JsonProperty("name")]
    public string Name { get; set; }
    [JsonProperty("address")]
    public BusAddress BusAddress { get; set; }
    [JsonProperty("passcode")]
    public string? Passcode { get; set; }
    [JsonProperty("sip_credentials")]
    public SipCredentials? SipCredentials { get; set; }
    [JsonProperty("rooms")]
    public List<Room> Rooms { get; set; }
    [JsonProperty("devices")]
    public List<Device> Devices { get; set; }
    [JsonProperty("audio_sources")]
    public List<AudioSource> AudioSources { get; set; }
    [JsonProperty("doip_settings")]
    public DoipSettings DoipSettings { get; set; }
    [JsonProperty("miscellaneous_functions")]
    public List<Function>? MiscellaneousFunctions { get; set; }
    [JsonProperty("alarms")]
    public List<Alarm>? Alarms { get; set; }

    public object Clone()
    {
        // BusAddress and the strings are shared, while every list, the SIP credentials and
        // DoipSettings are copied; MiscellaneousFunctions, AudioSources and Alarms stay null when
        // null, but Rooms and Devices are dereferenced.
        return new OpusTable()
        {
            SipCredentials = this.SipCredentials != null? (SipCredentials) this.SipCredentials.Clone(): null,
            Name = Name,
            BusAddress = BusAddress, 
            Passcode = Passcode, 
            Rooms = Rooms.Select(x => (Room?)x.Clone()).OfType<Room>().ToList(),
            Devices = Devices.Select(x => (Device?)x.Clone()).OfType<Device>().ToList(),
            MiscellaneousFunctions = MiscellaneousFunctions?.Select(x => (Function?)x.Clone()).OfType<Function>().ToList(),
            AudioSources = AudioSources?.Select(x => (AudioSource?)x.Clone()).OfType<AudioSource>().ToList(),
            DoorBellCamera = DoorBellCamera,
            DoipSettings = DoipSettings != null ? (DoipSettings) DoipSettings.Clone() : null,
            Alarms = Alarms?.Select(x => (Alarm?)x.Clone()).OfType<Alarm>().ToList(),
        };
    }
    
    /// <summary>
    /// True when any function in any room matches the address's mNr, CentralUnit and mFnc as load,
    /// central and function type; miscellaneous functions and alarms are not searched.
    /// </summary>
    public bool HasItem(TTAdres address)
    {
        return Rooms
            .SelectMany(room => room.Funtions, (room, item) => new {room, item})
            .Where(x => x.item.Load == address.mNr && x.item.Central == address.CentralUnit && x.item.FunctionType == address.mFnc)
            .Select(x => x.item).Any();
    }


    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        // Every path, including the early return for a source that is not an OpusTable, runs the
        // finally block, so OnCompleted is called each time, after OnError if a step threw.
        try
        {
            if (source is not OpusTable x)
            {
                return;
            }

            // With no local credentials, the incoming object is taken as is; otherwise the
            // existing object is updated in place.
            if (SipCredentials == null)
            {
                SipCredentials = x.SipCredentials;
            }
            else
            {
                SipCredentials.Merge(x.SipCredentials, changes);
            }
            
            Passcode = x.Passcode;
            
            // Functions, devices and rooms are reconciled item by item so observers see each
            // change, while audio sources and alarms below are replaced wholesale by the incoming
            // lists.
            MergeMiscellaneousFunctions(x, changes);
            MergeDevices(x, changes);
            MergeRooms(x, changes);
            AudioSources = x.AudioSources;
            Alarms = x.Alarms;
            
            if (DoipSettings == null)
            {
                DoipSettings = x.DoipSettings;
            }
            else
            {
                DoipSettings.Merge(x.DoipSettings, changes);
            }
        }
        catch (Exception e)
        {
            changes.OnError(e);
        }
        finally
        {
            changes.OnCompleted();
        }
    }

    /// <summary>
    /// Rooms are matched by Index: local rooms missing from the new table are removed first, then
    /// each incoming room is either added or merged into the local room. Example: local 1 and 2
    /// with incoming 2 and 3 removes 1, merges 2 and adds 3.
    /// </summary>
    private void MergeRooms(OpusTable newTable, IObserver<ItemChanged>? changes)
    {
        // Loops over a copy so Rooms can be changed inside the loop without an enumeration error.
        foreach (var room in Rooms.ToList())
        {
            if (newTable.Rooms.FirstOrDefault(x => x.Index == room.Index) == null)
            {
                Rooms.Remove(room);
                changes.OnNext(new ItemChangedT<Room>(room, Change.Remove));
            }
        }

        foreach (var room in newTable.Rooms)
        {
            var localRoom = Rooms.FirstOrDefault(x => room.Index == x.Index);
            
            if (localRoom == null)
            {
                // The incoming room object itself is added, so both tables hold it afterwards.
                Rooms.Add(room);
                changes.OnNext(new ItemChangedT<Room>(room, Change.Add));
            }
            else
            {
                localRoom.Merge(room, changes);
            }
        }
    }

    /// <summary>
    /// Uses the same remove, add or merge steps as MergeRooms, keyed on load, central and function
    /// type; a null list on either side counts as empty, and the local list is created before use.
    /// </summary>
    private void MergeMiscellaneousFunctions(OpusTable newTable, IObserver<ItemChanged>? changes)
    {
        MiscellaneousFunctions ??= new List<Function>(); 
        var newFunctions = newTable.MiscellaneousFunctions ?? new List<Function>();
        
        BusAddress = newTable.BusAddress;
        foreach (var function in MiscellaneousFunctions.ToList())
        {
            if (newFunctions.FirstOrDefault(x => x.Load == function.Load && x.Central == function.Central && x.FunctionType == function.FunctionType) == null)
            {
                MiscellaneousFunctions.Remove(function);
                changes.OnNext(new ItemChangedT<Function>(function, Change.Remove));
            }
        }

        foreach (var function in newFunctions)
        {
            var localFunction = MiscellaneousFunctions.FirstOrDefault(x => x.Load == function.Load && x.Central == function.Central && x.FunctionType == function.FunctionType);
            
            if (localFunction == null)
            {
                MiscellaneousFunctions.Add(function);
                changes.OnNext(new ItemChangedT<Function>(function, Change.Add));
            }
            else
            {
                localFunction.Merge(function, changes);
            }
        }
    }

    /// <summary>
    /// Devices are matched by Id with the same remove-then-add-or-merge steps as MergeRooms.
    /// </summary>
    private void MergeDevices(OpusTable newTable, IObserver<ItemChanged>? changes)
    {
        BusAddress = newTable.BusAddress;
        foreach (var device in Devices.ToList())
        {
            if (newTable.Devices.FirstOrDefault(x => x.Id == device.Id) == null)
            {
                Devices.Remove(device);
                changes.OnNext(new ItemChangedT<Device>(device, Change.Remove));
            }
        }

        foreach (var device in newTable.Devices)
        {
            var localDevice = Devices.FirstOrDefault(x => device.Id == x.Id);
            
            if (localDevice == null)
            {
                Devices.Add(device);
                changes.OnNext(new ItemChangedT<Device>(device, Change.Add));
            }
            else
            {
                localDevice.Merge(device, changes);
            }
        }
    }

    /// <summary>
    /// Changes this table in place and returns it. Hidden rooms go first, then hidden functions,
    /// then any room left with no functions, so a visible room whose functions are all hidden also
    /// disappears.
    /// </summary>
    public OpusTable FilterNonVisibleElements()
    {
        Rooms = Rooms.Where(x => x.IsVisble).ToList();
        foreach (var room in Rooms)
        {
            room.Funtions = room.Funtions.Where(x => x.IsVisible).ToList();
        }
        Rooms = Rooms.Where(x => x.Funtions != null && x.Funtions.Any()).ToList();
        return this;
    }

    /// <summary>
    /// Stores a new object built from the five fields, so later changes to the caller's instance do
    /// not reach this table.
    /// </summary>
    public void SetSipCredentials(SipCredentials sipCredentials)
    {
        this.SipCredentials = new SipCredentials
        {
            HostName = sipCredentials.HostName,
            Port = sipCredentials.Port,
            UserName = sipCredentials.UserName,
            Password = sipCredentials.Password,
            UseSipVideoStream = sipCredentials.UseSipVideoStream,
        };
    }

    /// <summary>
    /// Never returns null: a default instance when nothing is stored, otherwise a copy, so callers
    /// cannot change the stored credentials.
    /// </summary>
    public SipCredentials GetSipCredentials()
    {
        if (this.SipCredentials == null)
        {
            return new SipCredentials();
        }
        
        return new SipCredentials
        {
            HostName = this.SipCredentials.HostName,
            Port = this.SipCredentials.Port,
            Password = this.SipCredentials.Password,
            UserName = this.SipCredentials.UserName,
            UseSipVideoStream = this.SipCredentials.UseSipVideoStream
        };
    }
}
