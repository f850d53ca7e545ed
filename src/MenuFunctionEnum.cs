namespace IRViewer
{
    /// <summary>
    /// The commands the viewer sends to the infrared image control through MenuFunction.
    /// </summary>
    public enum MenuFunctionEnum
    {
        CLICK_TW_COM = 1,        //测温范围
        CLICK_JCSZ_COM = 2,      //测温设置
        CLICK_TEANA_COM = 3,     //温度分析
        CLICK_SAVEAS_COM = 4,    //另存为图片
        CLICK_EXTASAVEAS_COM = 5,//添加分析数据另存
        CLICK_PLAYSOUND_COM = 6  //播放声音
    }
}
