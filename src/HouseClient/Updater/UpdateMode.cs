namespace HouseClient.Updater
{
    //更新模式
    public enum UpdateMode
    {
        Auto,//自动，不需要用户确认
        Manual//手动，需要用户确认
    }

    //升级方式必须升级
    public delegate void OnUpdater(bool needUpgrade);
}
