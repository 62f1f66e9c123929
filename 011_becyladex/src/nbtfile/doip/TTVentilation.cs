/*
 * Ventilation output that carries an extra ExternalId string. Clone copies the id along with the
 * constructor values, and the final base argument is always 0.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip
{

    public class TTVentilation : TTOutput
    {
        public string ExternalId { get; set; }

        public TTVentilation(string name, int icon, int room, byte centrale, byte fnc, short load) : base(name, icon, room, centrale, fnc, load, 0)
        {
        }

        public override object Clone()
        {
            return new TTVentilation(Name, Icon, Room, Centrale, Fnc, Load)
            {
                ExternalId = ExternalId
            };
        }
    }
}
