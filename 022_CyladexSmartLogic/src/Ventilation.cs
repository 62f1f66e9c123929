/*
 * Pairs a ventilation unit's display name with its supported fan speeds and a public level.
 */
namespace Cyladex.SmartLogic
{
    public class Ventilation
    {
        public int mLevel;

        private string mName;

        private be.cyladex.nbtbase.constants.FanSupportedSpeeds mFanspeed;


        public Ventilation(string name, be.cyladex.nbtbase.constants.FanSupportedSpeeds fanspeed)
        {
            this.mName = name;
            this.mFanspeed = fanspeed;
        }

        public int GetSupportedSpeeds()
        {
            // Returns mFanspeed converted to int.
            return (int)mFanspeed;
        }
        public override string ToString()
        {
            return mName;
        }
    }
}
