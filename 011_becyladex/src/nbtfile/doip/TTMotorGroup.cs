/*
 * Groups motors behind one screen address whose function number is fixed at 40, with the group
 * number as load. GetAllFunctionSets and GetAllOutputs turn each non-null motor into a new set
 * tagged "m". Arrows and GUI type info come from the first motor. Room and icon travel as one
 * "room;icon" options string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public class TTMotorGroup : TTScreenDevice, INbtOptionsSerializable
    {
        private List<TTMotorBase> _motors = new List<TTMotorBase>();

        public List<TTAdres> MotorAddresses { get; set; }

        public TTMotorGroup(string name, byte cen, short load) : base(name, new TTAdres(cen, 40, load), 0, 6)
        {

        }

        public List<TTMotorBase> Motors => _motors;

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Each set is a new object holding only the motor's function, load and central unit,
            // so later edits to the set do not reach the motor.
            return Motors.Where(x => x != null).Select(x => new TTFncSet(x.Fnc, x.Load, x.Centrale) { NbtType = "m" }).ToList();
        }

        public override string GetArrow(Actions action)
        {
            if (Motors.Count == 0) return "";
            return Motors.First().GetArrow(action);
        }

        public override object Clone()
        {
            var motorGroup = new TTMotorGroup(Name, Address.CentralUnit, Address.mNr) { Room = Room, Icon = Icon };
            // The list is new but its motor objects are shared with this group, and MotorAddresses
            // stays null in the clone.
            motorGroup.Motors.AddRange(this.Motors);
            return motorGroup;
        }

        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            return true;
        }

        public override int GetHashCode()
        {
            // The function goes in the upper 16 bits and the number in the lower, so function 40
            // with number 3 gives 2621443.
            return this.Address.mFnc << 16 | this.Address.mNr;
        }

        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            // 2621440 equals 40 << 16, so this key has the same shape as GetHashCode for a group
            // at function 40.
            return 2621440 | load;
        }

        public string[] GetSerializedNbtOptions()
        {
            return new string[] { $"{Room};{Icon}" };
        }

        public void DeserializeNbtOptions(DoipTable table, string options)
        {
            // Empty fields are dropped before counting, so "3;7" sets Room 3 and Icon 7, but ";7"
            // sets Room to 7.
            var splitted = options.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (splitted.Length >= 1) Room = int.Parse(splitted[0]);
            if (splitted.Length >= 2) Icon = int.Parse(splitted[1]);
        }

        public void WriteMotorTypeInfoToGui(XmlTextWriter writer)
        {
            TTMotorBase m = null;
            if (this._motors.Count > 0)
            {
                m = this._motors.First();
            }

            // With no motors, a default TTMotorFnc supplies the type info.
            if (m == null)
                m = new TTMotorFnc();

            m.WriteMotorTypeInfoToGui(writer);
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        public override bool ShowCentralDisplayText()
        {
            return true;
        }
    }
}
