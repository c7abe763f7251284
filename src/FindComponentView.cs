using System;
//Struct auxiliar pra descobrir componentes do SE
public struct FindComponentView
{
    private Guid mapID;

    /// <summary>
    /// Intended as a predicate for searching ParameterMap arrays by ID.
    /// </summary>
    public FindComponentView(Guid mapID)
    {
        this.mapID = mapID;
    }

    public bool IsMatch(ParameterMap pm)
    {
        return pm.ID == mapID;
    }
}
