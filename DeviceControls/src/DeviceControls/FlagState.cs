namespace DeviceControls
{
    /// <summary>
    /// The state values written to the device managers. Radios take 0 for on and 1 for off,
    /// so QuickSetting turns a radio on with (int)FlagState.Off.
    /// </summary>
    public enum FlagState : int
    {
        Off = 0,
        On = 1
    }
}
