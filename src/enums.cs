/// <summary>
/// Defines database kinds, with MySQL the only member, and the states a check can be in.
/// </summary>
public enum DatabaseKind
{
    MySQL
}

public enum CheckStatus
{
    NotTested,
    AlwaysRuns,
    TestedOk,
    TestedMissing,
    RunningTest,
    RunningFix,
    Fixed,
    Problem
}
