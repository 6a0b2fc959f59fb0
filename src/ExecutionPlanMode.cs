namespace ZenveNix
{
    /// <summary>
    /// How the execution plan of a logged query was captured.
    /// </summary>
    public enum ExecutionPlanMode
    {
        None,
        Estimated,
        Actual
    }
}
