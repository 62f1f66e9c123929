/*
 * Describes one video door phone: its call ID, address, name, DTMF codes and, when built with
 * credentials and a codec, its video settings. The CallID setter turns "-1" into null, and that
 * null call ID decides whether Equals compares against a string or falls back to reference
 * equality.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class TTVideoDoorPhone
    {

        private String mCallID;
        public String mUrl;
        public String mName;
        public String mDTMFDoorCode;
        public String mDTMFTalkCode;
        public String mDTMFStopCode;

        // extra info for video
        public String mUsername;
        public String mPasswoord;
        public int mCen;
        public int mFnc;
        public int mLd;
        public int mVideocodec;
        public bool mHasVideo;

        /// <summary>
        /// Writing "-1" clears the ID to null; both constructors assign through this setter, so the
        /// rule holds from construction.
        /// </summary>
        public  String CallID { 
            get { return mCallID;  } 
            set { 
                if(value.Equals("-1"))
                {
                    mCallID = null;
                    return;
                }
                mCallID = value;
            }
        
        }


        public TTVideoDoorPhone(String callid,String url,int cen,int fnc,int ld,String name,String dtmfDoor, string dtmfTalk,string dtmfStop)
        {
            this.CallID = callid;
            this.mUrl = url;
            this.mCen = cen;
            this.mFnc = fnc;
            this.mLd = ld;
            this.mName = name;
            this.mDTMFDoorCode = dtmfDoor;
            this.mDTMFTalkCode = dtmfTalk;
            this.mDTMFStopCode = dtmfStop;

            // Only this constructor leaves the credentials unset, so mHasVideo records which
            // constructor built the object.
            this.mHasVideo = false;
        }
        public TTVideoDoorPhone(String callid, String url, int cen, int fnc, int ld, String name, String dtmfDoor, string dtmfTalk, string dtmfStop, string username, string passwoord, int videocodec)
        {
            this.CallID = callid;
            this.mUrl = url;
            this.mCen = cen;
            this.mFnc = fnc;
            this.mLd = ld;
            this.mName = name;
            this.mDTMFDoorCode = dtmfDoor;
            this.mDTMFTalkCode = dtmfTalk;
            this.mDTMFStopCode = dtmfStop;
            this.mUsername = username;
            this.mPasswoord = passwoord;
            this.mVideocodec = videocodec;
            this.mHasVideo = true;
        }

        public bool HasDoorFunction()
        {
            // True when a DTMF door code is set, or when both mFnc and mLd are positive; e.g. an
            // empty code with mFnc 1 and mLd 0 gives false.
            if (mDTMFDoorCode != "")
            {
                return true;
            }
            if (mFnc > 0 && mLd > 0)
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            // A string argument is matched against the call ID, so a door phone can be compared
            // with an ID directly; with no call ID, strings fall through to reference equality and
            // do not match.
            if (obj is String && mCallID != null)
            {
                return mCallID.Equals((string)obj);
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
