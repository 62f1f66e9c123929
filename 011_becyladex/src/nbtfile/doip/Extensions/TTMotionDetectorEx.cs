/*
 * Decides whether a motion detector is the starlight motion detector of the input interface that
 * owns it. It looks up the owning InputInterface through the DoipTable and returns false if there
 * is none or it has no starlight. Otherwise it compares the address of the interface's starlight
 * detector with this detector's address.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using System;
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions {
    public static class TTMotionDetectorEx {
        //Check if the motiondetector is from a starlight input list or not
        public static bool IsStarlightMotionDetector(this TTMotionDetector motionDetector, DoipTable doipTable) {
            var inputInterfaceWithIndex = DoipTableEx.GetOwnerInterface<InputInterface>(doipTable, motionDetector.Address);
            if (inputInterfaceWithIndex == null) return false;

            InputInterface inputInterface = inputInterfaceWithIndex.Item2;

            if (!inputInterface.HasStarLight()) return false;

            var starLightMotionDetector = inputInterface.GeStarLightMotionDetector(doipTable);
            return starLightMotionDetector != null && starLightMotionDetector.Address.Equals(motionDetector.Address);
        }
    }
}
