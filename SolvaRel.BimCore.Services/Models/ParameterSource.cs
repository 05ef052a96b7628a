namespace SolvaRel.BimCore.Enums;

public enum ParameterSource
{
    SortMarkNumber,
}
