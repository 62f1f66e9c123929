namespace be.cyladex.nbtfile
{
    /// <summary>
    /// Item-function codes ("itemfnc") of GUI buttons in exported tables, as IniReader converts
    /// them on load. The codes the XML GUI reader also handles keep its numbers (1001 function,
    /// 1002 go to page, 1004 RGB, 1007 RGB function, 1008 temperature, 1010 bus zone scene); no
    /// file gives the others, so they take the next free numbers.
    /// </summary>
    public enum RecallButtonTypeFncOnLoad
    {
        ttFunction = 1001,
        Go_PAGE = 1002,
        RGB = 1004,
        DALI_RGB = 1007,
        ttSensor = 1008,
        EDA_SCENE = 1010,
        IncrStart = 1012,
        IncrDecrStop = 1013,
        Controller = 1014,
        DEV = 1015,
        DIM_ONOFF = 1016,
        DIM_PLUSMIN = 1017,
        DIM_START = 1018
    }
}
