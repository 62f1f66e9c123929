namespace be.cyladex.nbtfile.old.enumerations
{
    /// <summary>
    /// Action codes of audio-zone sets in files of older releases, converted by
    /// TTFncSetEx.ConvertAudioZone. OFF and ON keep the values of Actions. No file gives the other
    /// codes: they are numbered in the order the conversion tests them, leaving out the codes it
    /// compares as raw numbers (18 to 27, 51 and 78); EQ_NORMAL to EQ_CD follow 78.
    /// </summary>
    public enum ActionsOldReleases
    {
        OFF = 0,
        RECALL = 1,
        MAKE_OFF = 2,
        MASTER_VOL_ON_LVL = 3,
        MASTER_VOL_FOWARD = 4,
        MASTER_VOL_FOWARD2 = 5,
        MASTER_VOL_FOWARD3 = 6,
        MASTER_VOL_FOWARD4 = 7,
        MASTER_VOL_FOWARD5 = 8,
        AUDIO_HDM_ON = 9,
        AUDIO_HDM_SR = 10,
        AUDIO_HDM_GP1 = 11,
        AUDIO_ON = 28,
        AUDIO_NEXT = 29,
        AUDIO_RDS = 30,
        AUDIO_CD = 31,
        AUDIO_MP3 = 32,
        AUDIO_RADIO = 33,
        AUDIO_SR = 34,
        AUDIO_GP1 = 35,
        AUDIO_NEXT_PREV = 36,
        AUDIO_NEXT_NEXT = 37,
        AUDIO_NEXT_RDS = 38,
        AUDIO_NEXT_CD = 39,
        AUDIO_NEXT_MP3 = 40,
        AUDIO_NEXT_RADIO = 41,
        AUDIO_NEXT_SR = 42,
        AUDIO_NEXT_GP1 = 43,
        SEL_AUDIO_MODE_SET = 44,
        MAIN_SOURCE_MODE_SET = 45,
        EQ_DEFAULT = 77,
        EQ_NORMAL = 79,
        EQ_BASS = 80,
        EQ_VOCAL = 81,
        EQ_LIVE = 82,
        EQ_DOLBY_SURROUND = 83,
        EQ_SSM = 84,
        EQ_DSP = 85,
        EQ_RDS = 86,
        EQ_CD = 87,
        ZONE_STATUS_GLOBAL = 88,
        ON = 255
    }
}
