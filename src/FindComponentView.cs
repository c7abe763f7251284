using System;
//Struct auxiliar pra descobrir componentes do SE
public struct FindComponentView
{
    private Guid g;

    /// <summary>
    /// Intended as a predicate for searching ParameterMap arrays by ID.
    /// </summary>
    public FindComponentView(Guid g_)
    {
        this.g = g_;
    }

    public bool IsMatch(ParameterMap pm)
    {
        return pm.ID == g;
    }
}
