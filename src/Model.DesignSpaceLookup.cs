using System;
using System.Windows.Forms;

public partial class Model
{
    /// <summary>
    /// Searches only template Components, in a fixed array order: DS, CSDS, IFDS, CIDS, IADS, C,
    /// FR. Returns the first design space whose ID equals g, or null if none does. Its body is
    /// identical to getDSfromID.
    /// </summary>
    public DesignSpace getDSfromModelID(Guid g)
    {
        foreach (Component cc in Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayCSDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayIFDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayCIDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayC)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayFR)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
        }
        return null;
    }
    // I don't know know to perform the lookup on the CCParameter GUID within Model, so I'm going to pass it along with the Component
    public ParameterMap getPMfromID(Guid g, Component cc)
    {
        // Only ParameterMaps held by this component's diagram regions are searched; maps stored
        // anywhere else are not found. Returns null when cc has no region holding g.
        foreach (DiagramRegion dr in cc.arrayDR)
        {
            foreach (ParameterMap pm in dr.arrayDRconnections)
            {
                if (pm.ID == g)
                {
                    return pm;
                }
            }
        }
        return null;
    }
    // I don't know know to perform the lookup on the CCParameter GUID within Model, so I'm going to pass it along with the Component
    public DiagramRegion getDRforPMwithID(Guid g, Component cc)
    {
        // Same walk as getPMfromID, but it returns the region that owns the map, so the two stay
        // in step only while a map ID occurs in one region.
        foreach (DiagramRegion dr in cc.arrayDR)
        {
            foreach (ParameterMap pm in dr.arrayDRconnections)
            {
                if (pm.ID == g)
                {
                    return dr;
                }
            }
        }
        return null;
    }
    // I don't know know to perform the lookup on the DesignSpace, so I'm going to pass it along with the Component
    public DiagramRegion getDRforDS(DesignSpace ds, Component cc)
    {
        // Compares by ID, not by reference, so a separate object with the same ID still finds its
        // region. Regions are checked in order; within each, uses of DS, then FR, then C are
        // tested, and the first region referring to ds wins.
        foreach (DiagramRegion dr in cc.arrayDR)
        {
            foreach (DesignSpace usesds in dr.arrayDRusesDS)
            {
                // ds is dereferenced on every comparison; a null ds throws once any region has a
                // use to compare.
                if (usesds.ID == ds.ID)
                {
                    return dr;
                }
            }
            foreach (DesignSpace usesds in dr.arrayDRusesFR)
            {
                if (usesds.ID == ds.ID)
                {
                    return dr;
                }
            }
            foreach (DesignSpace usesds in dr.arrayDRusesC)
            {
                if (usesds.ID == ds.ID)
                {
                    return dr;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Searches only template Components, never InstanceComponents, and only the arrayDRusesDS list
    /// of each region; design spaces reached through arrayDRusesFR or arrayDRusesC are not
    /// considered.
    /// Returns the first region found, or null.
    /// </summary>
    public DiagramRegion getDRforCE(Guid gCE)
    {
        foreach (Component cc in Components)
        {
            // Look at each DiagramRegion
            foreach (DiagramRegion dr in cc.arrayDR)
            {
                // collect the DesignSpace uses for each DiagramRegion
                foreach (DesignSpace ds in dr.arrayDRusesDS)
                {
                    // Both conditions must hold: the design space's ID equals gCE and its CSID is
                    // not Guid.Empty. A design space whose ID matches but has an empty CSID is
                    // skipped and the search goes on.
                    if (ds.CSID != Guid.Empty && ds.ID == gCE)
                    // CE member returns Guid.Empty if there is no CE
                    {
                        return dr;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Same search and order as getDSfromModelID; instances are not searched, use getInsDSfromID
    /// for those.
    /// </summary>
    public DesignSpace getDSfromID(Guid g)
    {
        foreach (Component cc in Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayCSDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayIFDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayCIDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayC)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayFR)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Instance-side counterpart of getDSfromID. Unlike getDSType, it does not guard against
    /// InstanceComponents being null, so a null list throws here.
    /// </summary>
    public DesignSpace getInsDSfromID(Guid g)
    {
        foreach (Component cc in InstanceComponents)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayCSDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayIFDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayCIDS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayC)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
            foreach (DesignSpace ds in cc.arrayFR)
            {
                if (ds.ID == g)
                {
                    return ds;
                }
            }
        }
        return null;
    }

    // In place of a normal LINQ designed to interate through an array with variable 1-n it seems more simple to just provide a function to look up and return the DStype based on the Guid
    // This type can then be sent back to the calling function to perform the appropriate task
    // Again, rather than creating a class for Components that just contains one array instance, we'll just start by looking at each Component...

    public DSType getDSType(Guid MatchID)
    {
        // Components is enumerated without a null check, while InstanceComponents is checked
        // below; a null Components throws here.
        foreach (Component cc in Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds.ID == MatchID)
                {
                    // Design spaces in arrayDS report CO or UD depending on isCO; every other
                    // array maps to one fixed type.
                    return ds.isCO ? DSType.CO : DSType.UD;
                }
            }
            foreach (DesignSpace ds in cc.arrayCSDS)
            {
                if (ds.ID == MatchID)
                {
                    return DSType.CSDS;
                }
            }
            foreach (DesignSpace ds in cc.arrayIFDS)
            {
                if (ds.ID == MatchID)
                {
                    return DSType.IFDS;
                }
            }
            foreach (DesignSpace ds in cc.arrayCIDS)
            {
                if (ds.ID == MatchID)
                {
                    return DSType.CIDS;
                }
            }
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                if (ds.ID == MatchID)
                {
                    return DSType.IADS;
                }
            }
            // In the template pass FR is tested before C, but in the instance pass C comes before
            // FR. This only matters if one ID sits in both arrays.
            foreach (DesignSpace ds in cc.arrayFR)
            {
                if (ds.ID == MatchID)
                {
                    return DSType.FR;
                }
            }
            foreach (DesignSpace ds in cc.arrayC)
            {
                if (ds.ID == MatchID)
                {
                    return DSType.C;
                }
            }
        }
        // Instances may be absent, so the instance pass is skipped on null and the method falls
        // back to UD.
        if (InstanceComponents != null)
        {
            foreach (Component cc in InstanceComponents)
            {
                foreach (DesignSpace ds in cc.arrayDS)
                {
                    if (ds.ID == MatchID)
                    {
                        return ds.isCO ? DSType.CO : DSType.UD;
                    }
                }
                foreach (DesignSpace ds in cc.arrayCSDS)
                {
                    if (ds.ID == MatchID)
                    {
                        return DSType.CSDS;
                    }
                }
                foreach (DesignSpace ds in cc.arrayIFDS)
                {
                    if (ds.ID == MatchID)
                    {
                        return DSType.IFDS;
                    }
                }
                foreach (DesignSpace ds in cc.arrayCIDS)
                {
                    if (ds.ID == MatchID)
                    {
                        return DSType.CIDS;
                    }
                }
                foreach (DesignSpace ds in cc.arrayIADS)
                {
                    if (ds.ID == MatchID)
                    {
                        return DSType.IADS;
                    }
                }
                foreach (DesignSpace ds in cc.arrayC)
                {
                    if (ds.ID == MatchID)
                    {
                        return DSType.C;
                    }
                }
                foreach (DesignSpace ds in cc.arrayFR)
                {
                    if (ds.ID == MatchID)
                    {
                        return DSType.FR;
                    }
                }
            }
        }
        // UD doubles as the not-found result, so a caller cannot tell an unmatched ID from a real
        // user-defined design space by the return value alone.
        return DSType.UD;
    }
    /// <summary>
    /// Matches by reference equality (==) rather than by ID, so a copy of a design space with the
    /// same ID will not be found and falls through to UD.
    /// </summary>
    public DSType getDSType(DesignSpace dsCheck)
    {
        foreach (Component cc in Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                if (ds == dsCheck)
                {
                    if (ds.isCO)
                    {
                        return DSType.CO;
                    }
                    else
                    {
                        return DSType.UD;
                    }

                }
            }
            foreach (DesignSpace ds in cc.arrayCSDS)
            {
                if (ds == dsCheck)
                {
                    return DSType.CSDS;
                }
            }
            foreach (DesignSpace ds in cc.arrayIFDS)
            {
                if (ds == dsCheck)
                {
                    return DSType.IFDS;
                }
            }
            foreach (DesignSpace ds in cc.arrayCIDS)
            {
                if (ds == dsCheck)
                {
                    return DSType.CIDS;
                }
            }
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                if (ds == dsCheck)
                {
                    return DSType.IADS;
                }
            }
            foreach (DesignSpace ds in cc.arrayFR)
            {
                if (ds == dsCheck)
                {
                    return DSType.FR;
                }
            }
            foreach (DesignSpace ds in cc.arrayC)
            {
                if (ds == dsCheck)
                {
                    return DSType.C;
                }
            }
        }
        if (InstanceComponents != null)
        {
            foreach (Component cc in InstanceComponents)
            {
                foreach (DesignSpace ds in cc.arrayDS)
                {
                    if (ds == dsCheck)
                    {
                        if (ds.isCO)
                        {
                            return DSType.CO;
                        }
                        else
                        {
                            return DSType.UD;
                        }

                    }
                }
                foreach (DesignSpace ds in cc.arrayCSDS)
                {
                    if (ds == dsCheck)
                    {
                        return DSType.CSDS;
                    }
                }
                foreach (DesignSpace ds in cc.arrayIFDS)
                {
                    if (ds == dsCheck)
                {
                        return DSType.IFDS;
                    }
                }
                foreach (DesignSpace ds in cc.arrayCIDS)
            {
                    if (ds == dsCheck)
                {
                        return DSType.CIDS;
                }
            }
                foreach (DesignSpace ds in cc.arrayIADS)
                {
                    if (ds == dsCheck)
                {
                        return DSType.IADS;
                    }
                }
                foreach (DesignSpace ds in cc.arrayC)
                {
                    if (ds == dsCheck)
                    {
                        return DSType.C;
                    }
                }
                foreach (DesignSpace ds in cc.arrayFR)
                {
                    if (ds == dsCheck)
                {
                        return DSType.FR;
                }
            }
        }
        }
        // As in the Guid overload, UD is also the result when dsCheck is not in any component,
        // including when dsCheck is null.
        return DSType.UD;
    }
    /// <summary>
    /// Matches on the parameter's GetID() rather than on the design space. A pin with no match
    /// anywhere returns UD, the same as a pin in a non-CO design space of arrayDS.
    /// </summary>
    public DSType getDSType(CCParameter pin)
    {
        foreach (Component cc in Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
            {
                // pin.GetID() is evaluated once per parameter compared, so a null pin throws on
                // the first comparison rather than returning UD.
                foreach (CCParameter ccp in ds.arrayParameters)
                {
                    // As in the other two overloads, a hit in a CO design space of arrayDS is CO.
                    if (pin.GetID() == ccp.GetID())
                    {
                        return ds.isCO ? DSType.CO : DSType.UD;
                    }
                }
            }
            foreach (DesignSpace ds in cc.arrayCSDS)
            {
                foreach (CCParameter ccp in ds.arrayParameters)
        {
                    if (pin.GetID() == ccp.GetID())
            {
                        return DSType.CSDS;
            }
        }
    }
            foreach (DesignSpace ds in cc.arrayIFDS)
    {
                foreach (CCParameter ccp in ds.arrayParameters)
        {
                    if (pin.GetID() == ccp.GetID())
            {
                        return DSType.IFDS;
        }
                }
                }
            // The template pass tests arrayC and arrayFR before arrayCIDS and arrayIADS; the
            // instance pass below uses yet another order. A parameter shared by two arrays gets
            // whichever type is checked first.
            foreach (DesignSpace ds in cc.arrayC)
            {
                foreach (CCParameter ccp in ds.arrayParameters)
                {
                    if (pin.GetID() == ccp.GetID())
                    {
                        return DSType.C;
        }
                }
            }
            foreach (DesignSpace ds in cc.arrayFR)
    {
                foreach (CCParameter ccp in ds.arrayParameters)
        {
                    if (pin.GetID() == ccp.GetID())
            {
                        return DSType.FR;
            }
        }
    }
            foreach (DesignSpace ds in cc.arrayCIDS)
            {
                foreach (CCParameter ccp in ds.arrayParameters)
                {
                    if (pin.GetID() == ccp.GetID())
                    {
                        return DSType.CIDS;
                    }
                }
            }
            foreach (DesignSpace ds in cc.arrayIADS)
            {
                foreach (CCParameter ccp in ds.arrayParameters)
                {
                    if (pin.GetID() == ccp.GetID())
                    {
                        return DSType.IADS;
        }
                }
            }
        }
        // Same null guard as the other overloads; with no instances, a pin missing from the
        // templates yields UD.
        if (InstanceComponents != null)
        {
            foreach (Component cc in InstanceComponents)
            {
                foreach (DesignSpace ds in cc.arrayDS)
                {
                    foreach (CCParameter ccp in ds.arrayParameters)
                    {
                        if (pin.GetID() == ccp.GetID())
                        {
                            return ds.isCO ? DSType.CO : DSType.UD;
                        }
                    }
                }
                foreach (DesignSpace ds in cc.arrayCSDS)
                {
                    foreach (CCParameter ccp in ds.arrayParameters)
                    {
                        if (pin.GetID() == ccp.GetID())
                        {
                            return DSType.CSDS;
                        }
                    }
                }
                foreach (DesignSpace ds in cc.arrayIFDS)
                {
                    foreach (CCParameter ccp in ds.arrayParameters)
                    {
                        if (pin.GetID() == ccp.GetID())
                        {
                            return DSType.IFDS;
                        }
                    }
                }
                foreach (DesignSpace ds in cc.arrayCIDS)
                {
                    foreach (CCParameter ccp in ds.arrayParameters)
                    {
                        if (pin.GetID() == ccp.GetID())
                        {
                            return DSType.CIDS;
                        }
                    }
                }
                foreach (DesignSpace ds in cc.arrayIADS)
                {
                    foreach (CCParameter ccp in ds.arrayParameters)
                    {
                        if (pin.GetID() == ccp.GetID())
                        {
                            return DSType.IADS;
                        }
                    }
                }
                foreach (DesignSpace ds in cc.arrayC)
                {
                    foreach (CCParameter ccp in ds.arrayParameters)
                    {
                        if (pin.GetID() == ccp.GetID())
                        {
                            return DSType.C;
                        }
                    }
                }
                foreach (DesignSpace ds in cc.arrayFR)
                {
                    foreach (CCParameter ccp in ds.arrayParameters)
                    {
                        if (pin.GetID() == ccp.GetID())
                        {
                            return DSType.FR;
                        }
                    }
                }
            }
        }
        return DSType.UD;
    }

    /// <summary>
    /// Adds pm to ds. If a map already exists for p, it is removed from ds first, so pm replaces
    /// it.
    /// </summary>
    public void SetMap(DesignSpace ds, CCParameter p, ParameterMap pm)
    {
        // MapExist and GetMap are keyed on the parameter alone, not on ds, so a map held for p on
        // any design space counts as existing here.
        if (MapExist(p))
        {
            ds.RemoveParameterMap(GetMap(p));
        }
        ds.AddParameterMap(pm);
    }
}
