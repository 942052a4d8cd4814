namespace TestAppForm
{
    /// <summary>A slave's lamp state, read from SlaveProcessDataControl2.StateColors; the grey lamp is NotPresent.</summary>
    public enum AsiSlaveState : int
    {
        NotPresent = 0,
    }
}
