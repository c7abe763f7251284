/*
 * Answers lookups over the model's Components, each of which holds seven design-space arrays
 * (arrayDS, arrayCSDS, arrayIFDS, arrayCIDS, arrayIADS, arrayC, arrayFR), and every method walks
 * them in that same order. The collecting methods reset the shared arrayParameters field, feed
 * matches to addParametetToArray and return the field, so the field holds only the most recent
 * query's result. Map collection builds a local array instead. The name and design-space finders
 * match parameters by GetID, return the first hit, and fall back to a sentinel string, a fresh
 * "-EMPTY-" design space or null.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Model is ment to hold Component blocks and all of their parameters.
/// </summary>
public partial class Model
{
    /// <summary>
    /// Gathers parameters whose isGlobal() is true from every design space of every component.
    /// Their order follows component order, then the seven arrays in declaration order, then each
    /// space's own parameter order.
    /// </summary>
    public CCParameter[] getAllGlobalParameters()
    {
        // Replaced rather than cleared, so an array returned by an earlier query is not emptied
        // here.
        arrayParameters = new CCParameter[0];
        foreach (Component cc in this.Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
                foreach (CCParameter pin in ds.arrayParameters)
                    if (pin.isGlobal())
                        addParametetToArray(arrayParameters, pin);
            foreach (DesignSpace ds in cc.arrayCSDS)
                foreach (CCParameter pin in ds.arrayParameters)
                    if (pin.isGlobal())
                        addParametetToArray(arrayParameters, pin);
            foreach (DesignSpace ds in cc.arrayIFDS)
                foreach (CCParameter pin in ds.arrayParameters)
                    if (pin.isGlobal())
                        addParametetToArray(arrayParameters, pin);
            foreach (DesignSpace ds in cc.arrayCIDS)
                foreach (CCParameter pin in ds.arrayParameters)
                    if (pin.isGlobal())
                        addParametetToArray(arrayParameters, pin);
            foreach (DesignSpace ds in cc.arrayIADS)
                foreach (CCParameter pin in ds.arrayParameters)
                    if (pin.isGlobal())
                        addParametetToArray(arrayParameters, pin);
            foreach (DesignSpace ds in cc.arrayC)
                foreach (CCParameter pin in ds.arrayParameters)
                    if (pin.isGlobal())
                        addParametetToArray(arrayParameters, pin);
            foreach (DesignSpace ds in cc.arrayFR)
                foreach (CCParameter pin in ds.arrayParameters)
                    if (pin.isGlobal())
                        addParametetToArray(arrayParameters, pin);
        }
        return arrayParameters;
    }
    /// <summary>
    /// Returns every ParameterMap held by one component's design spaces, in the same seven-array
    /// order. For example, a CSDS with two maps and a CompositionRuleMap adds three entries: its
    /// two maps first, then its rule map. An empty component yields a zero-length array, never
    /// null.
    /// </summary>
    public ParameterMap[] getAllCCMaps(Component cc)
    {
        // A local array is used here, so this method leaves the shared arrayParameters field
        // untouched.
        ParameterMap[] maps = new ParameterMap[0];
        foreach (DesignSpace ds in cc.arrayDS)
            foreach (ParameterMap m in ds.arrayParameterMaps)
            {
                // Growing by one per item copies the whole array each time, and keeps the last
                // slot free for the new map.
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = m;
            }
        foreach (DesignSpace ds in cc.arrayCSDS)
        {
            foreach (ParameterMap m in ds.arrayParameterMaps)
            {
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = m;
            }
            // Only CSDS spaces carry a composition rule map, and a null one is skipped so the
            // result never holds null entries from this source.
            if (ds.CompositionRuleMap != null)
            {
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = ds.CompositionRuleMap;
            }
        }
        foreach (DesignSpace ds in cc.arrayIFDS)
            foreach (ParameterMap m in ds.arrayParameterMaps)
            {
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = m;
            }
        foreach (DesignSpace ds in cc.arrayCIDS)
            foreach (ParameterMap m in ds.arrayParameterMaps)
            {
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = m;
            }
        foreach (DesignSpace ds in cc.arrayIADS)
            foreach (ParameterMap m in ds.arrayParameterMaps)
            {
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = m;
            }
        foreach (DesignSpace ds in cc.arrayC)
            foreach (ParameterMap m in ds.arrayParameterMaps)
            {
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = m;
            }
        foreach (DesignSpace ds in cc.arrayFR)
            foreach (ParameterMap m in ds.arrayParameterMaps)
            {
                Array.Resize(ref maps, maps.Length + 1);
                maps[maps.Length - 1] = m;
            }
        return maps;
    }
    /// <summary>
    /// Collects every parameter of the CIDS spaces of the component whose ID is csID, with no
    /// isGlobal filter.
    /// </summary>
    public CCParameter[] getAllCIParameters(Guid csID)
    {
        arrayParameters = new CCParameter[0];
        DesignSpace[] ciDesignSpaces = getCCfromID(csID).arrayCIDS;
        // A null arrayCIDS yields an empty result instead of a failed loop.
        if (ciDesignSpaces != null)
        {
            foreach (DesignSpace ds in ciDesignSpaces)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    addParametetToArray(arrayParameters, p);
                }
            }
        }
        return arrayParameters;
    }
    /// <summary>
    /// An IFDS is selected when any of its parameters is named "Type" with a string value equal to
    /// typeValue. All of that space's parameters are then added, including the Type parameter
    /// itself.
    /// </summary>
    public CCParameter[] getAllIFParametersOfType(string typeValue)
    {
        arrayParameters = new CCParameter[0];
        foreach (Component cc in Components)
        {
            // Any "Type" parameter in a space can select it, not just the first one.
            foreach (IFDS ds in cc.arrayIFDS)
            {
                foreach (CCParameter p in ds.arrayParameters)
                {
                    // The comparison is ordinal and case-sensitive, and a null typeValue matches only
                    // a null value.
                    if (p.GetName() == "Type" && p.GetStringValue() == typeValue)
                    {
                        // No break follows a match, so a space with two matching "Type" parameters
                        // hands its whole parameter list to addParametetToArray twice.
                        foreach (CCParameter pin in ds.arrayParameters)
                        {
                            addParametetToArray(arrayParameters, pin);
                        }
                    }
                }
            }
        }
        return arrayParameters;
    }
    /// <summary>
    /// Finds parameters that other components attach to cc: every CSDS, in any component, whose
    /// CSID equals cc's ID contributes all its parameters. cc's own CSDS entries are included too
    /// if one points back at cc.
    /// </summary>
    public CCParameter[] findAllPossibleCSParameters(Component cc)
    {
        arrayParameters = new CCParameter[0];

        foreach (Component parentCC in Components)
        {
            foreach (CSDS ds in parentCC.arrayCSDS)
            {
                if (ds.CSID == cc.GetID())
                {
                    foreach (CCParameter pa in ds.arrayParameters)
                    {
                        addParametetToArray(arrayParameters, pa);
                    }
                }
            }
        }
        return arrayParameters;
    }
    /// <summary>
    /// Searches the whole model for the design space holding a parameter with pin's ID and returns
    /// that space's Name. Matching is by ID, so a different instance with the same ID still
    /// matches. Unlike getDS, it does not check a CSDS CompositionParameter.
    /// </summary>
    public string getDSname(CCParameter pin)
    {
        foreach (Component cc in Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds.Name;
            foreach (CSDS ds in cc.arrayCSDS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds.Name;
            foreach (IFDS ds in cc.arrayIFDS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds.Name;
            foreach (DesignSpace ds in cc.arrayCIDS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds.Name;
            foreach (IADS ds in cc.arrayIADS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds.Name;
            foreach (DesignSpace ds in cc.arrayC)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds.Name;
            foreach (FRDS ds in cc.arrayFR)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds.Name;
        }
        // A sentinel string rather than null, so callers that test for "not found" must compare
        // against this text.
        return "No DS found";
    }
    /// <summary>
    /// Same search as the single-argument overload but limited to one component, so a parameter
    /// held by another component yields "No DS found" here.
    /// </summary>
    public string getDSname(CCParameter pin, Component cc)
    {
        foreach (DesignSpace ds in cc.arrayDS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds.Name;
        foreach (CSDS ds in cc.arrayCSDS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds.Name;
        foreach (IFDS ds in cc.arrayIFDS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds.Name;
        foreach (DesignSpace ds in cc.arrayCIDS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds.Name;
        foreach (IADS ds in cc.arrayIADS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds.Name;
        foreach (DesignSpace ds in cc.arrayC)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds.Name;
        foreach (FRDS ds in cc.arrayFR)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds.Name;
        return "No DS found";
    }
    /// <summary>
    /// Matches by ID and returns the name stored on the model's own instance, which can differ from
    /// cc's if cc is a separate copy.
    /// </summary>
    public string getCCname(Component cc)
    {
        foreach (Component c in Components)
        {
            if (c.GetID() == cc.GetID())
            {
                return c.GetName();
            }
        }
        // Returned when cc's ID is not among Components.
        return "No CC found";
    }
    /// <summary>
    /// Returns the design space holding pin, searched across all components in the seven-array
    /// order; the first match wins.
    /// </summary>
    public DesignSpace getDS(CCParameter pin)
    {
        foreach (Component cc in Components)
        {
            foreach (DesignSpace ds in cc.arrayDS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds;
            foreach (CSDS ds in cc.arrayCSDS)
            {
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds;
                // A CSDS also owns its CompositionParameter outside arrayParameters, so pin
                // matches here even when it is not in the list. This check runs after that space's
                // list is scanned.
                if (pin.GetID() == ds.CompositionParameter.GetID())
                    return ds;
            }
            foreach (IFDS ds in cc.arrayIFDS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds;
            foreach (DesignSpace ds in cc.arrayCIDS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds;
            foreach (IADS ds in cc.arrayIADS)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds;
            foreach (DesignSpace ds in cc.arrayC)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds;
            foreach (FRDS ds in cc.arrayFR)
                foreach (CCParameter pp in ds.arrayParameters)
                    if (pin.GetID() == pp.GetID())
                        return ds;
        }
        // A new placeholder is built on each miss, so the method does not return null. The
        // placeholder is not part of the model, and changes made to it are not kept anywhere.
        return new DesignSpace("-EMPTY-");
    }
    /// <summary>
    /// Same lookup as getDS(pin) restricted to cc, including the CSDS CompositionParameter check.
    /// </summary>
    public DesignSpace getDS(CCParameter pin, Component cc)
    {
        foreach (DesignSpace ds in cc.arrayDS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds;
        foreach (CSDS ds in cc.arrayCSDS)
        {
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds;
            if (pin.GetID() == ds.CompositionParameter.GetID())
                return ds;
        }
        foreach (IFDS ds in cc.arrayIFDS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds;
        foreach (DesignSpace ds in cc.arrayCIDS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds;
        foreach (IADS ds in cc.arrayIADS)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds;
        foreach (DesignSpace ds in cc.arrayC)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds;
        foreach (FRDS ds in cc.arrayFR)
            foreach (CCParameter pp in ds.arrayParameters)
                if (pin.GetID() == pp.GetID())
                    return ds;
        // Same placeholder result as the model-wide overload when cc does not hold pin.
        return new DesignSpace("-EMPTY-");
    }

    /// <summary>
    /// Looks up a design space by its own ID rather than by a parameter. It searches the arrayCCs
    /// passed in, not Components, so it also works on a component set outside this model.
    /// </summary>
    public DesignSpace getDSfromModelID(Guid g, Component[] arrayCCs)
    {
        foreach (Component cc in arrayCCs)
        {
            foreach (DesignSpace ds in cc.arrayDS)
                if (ds.ID == g)
                    return ds;
            foreach (CSDS ds in cc.arrayCSDS)
                if (ds.ID == g)
                    return ds;
            foreach (IFDS ds in cc.arrayIFDS)
                if (ds.ID == g)
                    return ds;
            foreach (DesignSpace ds in cc.arrayCIDS)
                if (ds.ID == g)
                    return ds;
            foreach (IADS ds in cc.arrayIADS)
                if (ds.ID == g)
                    return ds;
            foreach (DesignSpace ds in cc.arrayC)
                if (ds.ID == g)
                    return ds;
            foreach (FRDS ds in cc.arrayFR)
                if (ds.ID == g)
                    return ds;
        }
        // Unlike getDS, a miss yields null, so callers must check before use.
        return null;
    }
    
}
