/*
 * Handles parameters across the design spaces of the model's components. It checks and removes
 * parameter connections, writes design-space parameters and map formulas into an Excel worksheet,
 * sweeps set parameters over ranges to build derived instances, splits diagram regions at
 * requirements with several paths into separate instance copies, and adds up a named property down
 * a diagram tree. The Excel export shares the numOutputParameters counter and the arrayGuid list.
 * Parameters must be printed before their maps, because the map step finds rows through the IDs
 * recorded during the parameter step. checkFRforMultiDS and checkDSforMultiDS recurse into each
 * other, and so do sumDSPropertyInDR and sumFRPropertyInDR.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

public partial class Model
{
    /// <summary>
    /// Reports whether any parameter map in the arrayIADS design spaces of InstanceComponents
    /// refers to ifp, either as its local IF parameter or as its target. It returns true on the
    /// first match. It returns false when nothing matches, including when there are no components.
    /// </summary>
    private bool isConnected(CCParameter ifp)
    {
        Component[] arrayCCs = InstanceComponents;

        for (int i = 0; i < arrayCCs.Length; i++)
        {
            DesignSpace[] arrayDS = arrayCCs[i].arrayIADS;
            for (int j = 0; j < arrayDS.Length; j++)
            {
                ParameterMap[] arrayParameterMaps = arrayDS[j].arrayParameterMaps;
                for (int k = 0; k < arrayParameterMaps.Length; k++)
                {
                    ParameterMap currentParameterMap = arrayParameterMaps[k];
                    if (currentParameterMap.GetLocalIFParameter() == ifp.GetID())
                    {
                        return true;
                    }
                    if (currentParameterMap.GetTargetParameter() == ifp.GetID())
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Removes each map whose parent or target is parameterID, or that selects parameterID as any of
    /// its inputs.
    /// </summary>
    private void RemoveParameterConnectionsInArrayDS(DesignSpace[] arrayDS, Guid parameterID)
    {
        for (int ii = 0; ii < arrayDS.Length; ii++)
        {
            DesignSpace ds = arrayDS[ii];
            ParameterMap[] arrayParameterMaps = ds.arrayParameterMaps;
            for (int i = 0; i < arrayParameterMaps.Length; i++)
            {
                ParameterMap currentParameterMap = arrayParameterMaps[i];
                if (currentParameterMap.parentParameterID == parameterID || currentParameterMap.GetTargetParameter() == parameterID)
                {
                    ds.RemoveParameterMap(currentParameterMap);
                }
                else
                {
                    Guid[] arrayGuidSelectedParameters = currentParameterMap.arrayGuidSelectedParameters;
                    if (Array.IndexOf(arrayGuidSelectedParameters, parameterID) >= 0)
                    {
                        ds.RemoveParameterMap(currentParameterMap);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Deletes the parameter with this ID from every design space in the seven design-space arrays
    /// of each entry in Components, not InstanceComponents. A hit is removed by moving the last
    /// element into its slot and shrinking the array by one, so order is not kept: removing a from
    /// [a, b, c] gives [c, b]. Maps that refer to the parameter are not touched here.
    /// </summary>
    private void RemoveParameter(Guid parameterID)
    {
        Component[] arrayCCs = Components;
        for (int i = 0; i < arrayCCs.Length; i++)
        {
            Component cc = arrayCCs[i];
            DesignSpace[] arrayDS = cc.arrayDS;
            for (int j = 0; j < arrayDS.Length; j++)
            {
                DesignSpace ds = arrayDS[j];
                CCParameter[] parameters = ds.arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    if (parameterID == parameters[k].GetID())
                    {
                        ds.arrayParameters[k] = ds.arrayParameters[ds.arrayParameters.Length - 1];
                        Array.Resize<CCParameter>(ref ds.arrayParameters, ds.arrayParameters.Length - 1);
                    }
                }
            }
            DesignSpace[] arrayCSDS = cc.arrayCSDS;
            for (int j = 0; j < arrayCSDS.Length; j++)
            {
                DesignSpace ds = arrayCSDS[j];
                CCParameter[] parameters = ds.arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    if (parameterID == parameters[k].GetID())
                    {
                        ds.arrayParameters[k] = ds.arrayParameters[ds.arrayParameters.Length - 1];
                        Array.Resize<CCParameter>(ref ds.arrayParameters, ds.arrayParameters.Length - 1);
                    }
                }
            }
            DesignSpace[] arrayIFDS = cc.arrayIFDS;
            for (int j = 0; j < arrayIFDS.Length; j++)
            {
                DesignSpace ds = arrayIFDS[j];
                CCParameter[] parameters = ds.arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    if (parameterID == parameters[k].GetID())
                    {
                        ds.arrayParameters[k] = ds.arrayParameters[ds.arrayParameters.Length - 1];
                        Array.Resize<CCParameter>(ref ds.arrayParameters, ds.arrayParameters.Length - 1);
                    }
                }
            }
            DesignSpace[] arrayCIDS = cc.arrayCIDS;
            for (int j = 0; j < arrayCIDS.Length; j++)
            {
                DesignSpace ds = arrayCIDS[j];
                CCParameter[] parameters = ds.arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    if (parameterID == parameters[k].GetID())
                    {
                        ds.arrayParameters[k] = ds.arrayParameters[ds.arrayParameters.Length - 1];
                        Array.Resize<CCParameter>(ref ds.arrayParameters, ds.arrayParameters.Length - 1);
                    }
                }
            }
            DesignSpace[] arrayIADS = cc.arrayIADS;
            for (int j = 0; j < arrayIADS.Length; j++)
            {
                DesignSpace ds = arrayIADS[j];
                CCParameter[] parameters = ds.arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    if (parameterID == parameters[k].GetID())
                    {
                        ds.arrayParameters[k] = ds.arrayParameters[ds.arrayParameters.Length - 1];
                        Array.Resize<CCParameter>(ref ds.arrayParameters, ds.arrayParameters.Length - 1);
                    }
                }
            }
            DesignSpace[] arrayFR = cc.arrayFR;
            for (int j = 0; j < arrayFR.Length; j++)
            {
                DesignSpace ds = arrayFR[j];
                CCParameter[] parameters = ds.arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    if (parameterID == parameters[k].GetID())
                    {
                        ds.arrayParameters[k] = ds.arrayParameters[ds.arrayParameters.Length - 1];
                        Array.Resize<CCParameter>(ref ds.arrayParameters, ds.arrayParameters.Length - 1);
                    }
                }
            }
            DesignSpace[] arrayC = cc.arrayC;
            for (int j = 0; j < arrayC.Length; j++)
            {
                DesignSpace ds = arrayC[j];
                CCParameter[] parameters = ds.arrayParameters;
                for (int k = 0; k < parameters.Length; k++)
                {
                    if (parameterID == parameters[k].GetID())
                    {
                        ds.arrayParameters[k] = ds.arrayParameters[ds.arrayParameters.Length - 1];
                        Array.Resize<CCParameter>(ref ds.arrayParameters, ds.arrayParameters.Length - 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes each output parameter of ds as one worksheet column, with the header in row 1 and the
    /// value in row 2. numOutputParameters is shared with the other print methods and is raised
    /// before use, so the first column written is one past its current value. A non-empty value
    /// gets the header "dsName: paramName". A null or empty value gets only the parameter name and
    /// an empty cell.
    /// </summary>
    private void printDSParameterstoExcel(DesignSpace ds)
    {
        for (int k = 0; k < ds.arrayParameters.Length; k++)
        {
            CCParameter currentP = ds.arrayParameters[k];
            if (currentP.isOutputParameter())
            {
                if (currentP.GetStringValue() != null && currentP.GetStringValue() != "")
                {

                    numOutputParameters++;
                    exWsOutput.Cells[1, numOutputParameters] = ds.Name + ": " + currentP.GetName();
                    exWsOutput.Cells[2, numOutputParameters] = currentP.GetStringValue();
                }
                else
                {
                    numOutputParameters++;
                    exWsOutput.Cells[1, numOutputParameters] = currentP.GetName();
                    exWsOutput.Cells[2, numOutputParameters] = "";
                }
            }
        }
    }
    /// <summary>
    /// Writes every parameter of ds, output or not, as one row at numOutputParameters +
    /// offsetExcelParameters after the increment. Column A holds the owning component's name, B the
    /// type abbreviation and design-space name, C the parameter name, and D its value or an empty
    /// string.
    /// </summary>
    private void printAllDSParameterstoExcel(DesignSpace ds)
    {
        string DSTypeToPrint = "";
        switch (getDSType(ds))
        {
            case DSType.DemandSide: DSTypeToPrint = "DS"; break;
            case DSType.CollecterIndividual: DSTypeToPrint = "CI"; break;
            case DSType.CollectorStation: DSTypeToPrint = "CS"; break;
            case DSType.InterfaceFloor: DSTypeToPrint = "IF"; break;
            case DSType.InterfaceArea: DSTypeToPrint = "IA"; break;
            // Costs, like any unlisted type, leaves the prefix empty, so column B reads ": name".
            case DSType.Costs: break;
            case DSType.ConsumerOther: DSTypeToPrint = "CO"; break;
            case DSType.Consumer: DSTypeToPrint = "C"; break;
            case DSType.FlowReverser: DSTypeToPrint = "FR"; break;
            default: break;

        }

        for (int k = 0; k < ds.arrayParameters.Length; k++)
        {


            CCParameter currentP = ds.arrayParameters[k];
            if (currentP.GetStringValue() != null && currentP.GetStringValue() != "")
            {

                numOutputParameters++;

                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 1] = getInsParentCC(currentP).GetName();
                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 2] = DSTypeToPrint + ": " + ds.Name;
                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 3] = currentP.GetName();
                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 4] = currentP.GetStringValue();
            }
            else
            {
                numOutputParameters++;
                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 1] = getInsParentCC(currentP).GetName();
                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 2] = DSTypeToPrint + ": " + ds.Name;
                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 3] = currentP.GetName();
                this.exWsOutput.Cells[numOutputParameters + offsetExcelParameters, 4] = "";
            }
            // Each written parameter's ID is appended to arrayGuid in row order. getParameterIndex
            // relies on this. The ID at index i sits in row i + offsetExcelParameters + 1, which
            // holds only while numOutputParameters and the length of arrayGuid start equal and
            // grow together. With offset 2, the first parameter lands in row 3 and its ID at index
            // 0.
            Array.Resize<Guid>(ref arrayGuid, arrayGuid.Length + 1);
            arrayGuid[arrayGuid.Length - 1] = currentP.GetID();
        }
    }
    /// <summary>
    /// Turns each parameter map of ds into a worksheet formula in column D of its parent
    /// parameter's row, replacing the value printed there. Rows come from getParameterIndex, so
    /// printAllDSParameterstoExcel must already have written the parent and every selected
    /// parameter. An ID missing from arrayGuid gives index -1, which points at row
    /// offsetExcelParameters.
    /// </summary>
    private void printAllDSParameterMapstoExcel(DesignSpace ds)
    {
        for (int m = 0; m < ds.arrayParameterMaps.Length; m++)
        {
            ParameterMap currentPM = ds.arrayParameterMaps[m];
            int parentRow = getParameterIndex(currentPM.parentParameterID) + offsetExcelParameters + 1;
            string formula = currentPM.GetFormula();
            Guid[] selectedIDs = currentPM.arrayGuidSelectedParameters;
            for (int n = 0; n < selectedIDs.Length; n++)
            {
                int selectedRow = getParameterIndex(selectedIDs[n]) + offsetExcelParameters + 1;
                // Placeholder Bn in the formula stands for the n-th selected parameter, counting
                // from 1. It is rewritten as a reference to that parameter's value cell in column
                // D, for example "B1" becomes "D4". "B1" followed by a digit is another
                // placeholder, such as "B10", and stays.
                string placeholder = "B" + Convert.ToString(n + 1);
                string cellName = "D" + Convert.ToString(selectedRow);
                formula = System.Text.RegularExpressions.Regex.Replace(formula, placeholder + "(?![0-9])", cellName);
            }
            this.exWsOutput.Cells[parentRow, 4] = formula;

        }
    }

    /// <summary>
    /// Sweeps the set parameters as nested loops, one level per entry of setParameters, with start,
    /// end and step indexed by level. Each value is written as a string and flagged as changed,
    /// then the next level runs its full sweep. At the last level, NumParameterSets - 1, each
    /// combination calls ConfigureDerivateInstance. Start 0, end 1 and step 0.5 give 0, 0.5 and 1,
    /// and two such levels give nine calls.
    /// </summary>
    private void ConfigureAllSetParameters(CCParameter p, int level)
    {
        // The end is widened by a billionth of a step, so a step such as 0.1, which adds up to
        // slightly more than the end, still reaches the last value.
        for (double i = start[level]; i <= end[level] + step[level] * 1e-9; i = step[level] + i)
        {
            string s = Convert.ToString(i);
            p.SetValue(s);
            p.changeFlag = true;
            if (level < NumParameterSets - 1)
            {
                int newLevel = level + 1;
                ConfigureAllSetParameters(setParameters[newLevel], newLevel);
            }
            else
            {
                ConfigureDerivateInstance();
            }
        }
    }

    /// <summary>
    /// Splits the diagram region at a requirement (FR) with several live outgoing paths into separate
    /// instance copies, one per path. The original region keeps the first path. Each extra path
    /// gets a copy of InstanceComponents in which every other path is deleted.
    /// </summary>
    private void checkFRforMultiDS(DesignSpace fr, DiagramRegion dr, Component currentCC)
    {

        // Drops every path whose target is an interface-floor design space not marked IFused. A
        // dropped entry is replaced by the last one and the array shrinks without advancing i, so
        // the moved entry is checked too. Order changes: from [a, b, c] with a dropped the result
        // is [c, b], so c becomes path 0. Paths whose target is not found in the region stay.
        ParameterMap[] rfPMconnectedToFR = null;
        rfPMconnectedToFR = dr.isbPMconnectedToFR(fr);
        for (int i = 0; i < rfPMconnectedToFR.Length; )
        {
            DesignSpace ds = dr.getDSfromDRarray(rfPMconnectedToFR[i].targetParameter);
            if (ds != null)
            {
                if (getDSType(ds) == DSType.InterfaceFloor && !ds.IFused)
                {
                    int last = rfPMconnectedToFR.Length - 1;
                    if (i < last)
                    {
                        rfPMconnectedToFR[i] = rfPMconnectedToFR[last];
                    }
                    Array.Resize<ParameterMap>(ref rfPMconnectedToFR, rfPMconnectedToFR.Length - 1);
                }
                else
                {
                    i++;
                }
            }
            else
            {
                i++;
            }
        }


        // With no path left the walk ends here. A single path continues downward without any
        // copying.
        if (rfPMconnectedToFR.Length != 0)
        {
            if (rfPMconnectedToFR.Length == 1)
            {

                checkDSforMultiDS(dr.getDSfromDRarray(rfPMconnectedToFR[0].targetParameter), dr, currentCC);
            }
            else
            {
                DiagramRegion branch;
                // Copies are taken from InstanceComponents before the live region is pruned, so
                // each copy still holds every path and only needs the others removed.
                for (int i = 1; i < rfPMconnectedToFR.Length; i++)
                {
                    Component[] copiedCCs = CopyarrayCCs(InstanceComponents);
                    // SetiCCs collects the instance sets. On the first split it starts with the
                    // live set at index 0, and each copy is appended after it, so two extra paths
                    // give [live, copy1, copy2].
                    if (SetiCCs.Length == 0)
                    {
                        Array.Resize<Component[]>(ref SetiCCs, 2);
                        SetiCCs[0] = InstanceComponents;
                        SetiCCs[SetiCCs.Length - 1] = copiedCCs;
                    }
                    else
                    {
                        Array.Resize<Component[]>(ref SetiCCs, SetiCCs.Length + 1);
                        SetiCCs[SetiCCs.Length - 1] = copiedCCs;
                    }
                    branch = null;
                    // The copied region is matched by its modelID against the live region's ID.
                    // The break leaves only the inner loop, so if several components hold a match
                    // the last one found is used.
                    for (int o = 0; o < copiedCCs.Length; o++)
                    {
                        DiagramRegion[] drarray = copiedCCs[o].arrayDR;
                        for (int n = 0; n < drarray.Length; n++)
                        {
                            DiagramRegion currentDR = drarray[n];
                            if (dr.ID == currentDR.modelID)
                            {
                                branch = currentDR;
                                break;
                            }
                        }

                    }
                    if (branch != null)
                    {
                        // Every path except i is removed in the copy. Each is found there by the
                        // live map's ID through getPMfromDRarrayModelID, and is selected with its
                        // whole branch and deleted, with the selection cleared first.
                        foreach (ParameterMap other in rfPMconnectedToFR)
                        {
                            if (other != rfPMconnectedToFR[i])
                            {
                                branch.unSelectedAll();
                                ParameterMap node = branch.getPMfromDRarrayModelID(other.ID);
                                branch.selectBranch(node);
                                branch.deleteSelected();
                            }
                        }
                    }
                    // Path i is walked in its copy, with that copy as the set that further splits
                    // copy, so the live region stays unpruned for the later copies.
                    if (multiInstances)
                    {
                        Component[] live = InstanceComponents;
                        InstanceComponents = copiedCCs;
                        checkDSforMultiDS(branch.getDSfromDRarray(branch.getPMfromDRarrayModelID(rfPMconnectedToFR[i].ID).targetParameter), branch, currentCC);
                        InstanceComponents = live;
                    }
                }
                // Only now, after all copies were made, is the live region pruned down to path 0.
                // The walk then continues down that path in the live set when multiInstances is
                // set.
                foreach (ParameterMap other in rfPMconnectedToFR)
                {
                    if (other != rfPMconnectedToFR[0])
                    {
                        dr.unSelectedAll();
                        dr.selectBranch(other);
                        dr.deleteSelected();
                    }
                }
                if (multiInstances)
                {
                    checkDSforMultiDS(dr.getDSfromDRarray(rfPMconnectedToFR[0].targetParameter), dr, currentCC);
                }
            }
        }
    }

    /// <summary>
    /// Follows each map leaving this design space to its requirement (FR). Together with
    /// checkFRforMultiDS this recurses down the whole tree.
    /// </summary>
    private void checkDSforMultiDS(DesignSpace ds, DiagramRegion dr, Component currentCC)
    {
        // Each map from rfPMconnectedToDS is followed to its target, which checkFRforMultiDS then
        // treats as a requirement. A design space with no such maps ends the recursion.
        ParameterMap[] arrayPM = dr.rfPMconnectedToDS(ds);
        for (int i = 0; i < arrayPM.Length; i++)
        {
            ParameterMap pm = arrayPM[i];
            checkFRforMultiDS(dr.getDSfromDRarray(pm.targetParameter), dr, currentCC);
        }
    }

    /// <summary>
    /// Finds the value of the property named propertyName for ds by walking down the region, and
    /// writes results into parameters along the way. A design space with no outgoing maps either
    /// links to another component through CSID or is a leaf. One with maps adds up its
    /// requirements, each combined by sumFRPropertyInDR. snippets counts every call, including the
    /// recursive ones.
    /// </summary>
    private double sumDSPropertyInDR(DesignSpace ds, DiagramRegion dr, string propertyName)
    {
        snippets++;

        double sum = 0.0;
        ParameterMap[] arrayPM = dr.rfPMconnectedToDS(ds);
        if (arrayPM.Length == 0)
        {
            // The linked component is looked up first in Components and then among the instance
            // components. If neither holds it, the result is 0.
            if (ds.CSID != Guid.Empty)
            {
                Component cc = getCCfromID(ds.CSID);
                if (cc == null)
                {
                    cc = getInsCCfromID(ds.CSID);
                    if (cc == null)
                    {
                        return sum;
                    }
                }
                DiagramRegion[] arrayDR = cc.arrayDR;
                if (arrayDR != null)
                {

                    // Only the first diagram region of the linked component and its first used
                    // design space are summed. The total is then written into every property
                    // parameter with that name in the component's arrayCIDS.
                    DiagramRegion firstDR = arrayDR[0];
                    DesignSpace firstDS = firstDR.arrayDRusesDS[0];
                    if (firstDS != null)
                    {
                        sum += sumDSPropertyInDR(firstDS, firstDR, propertyName);
                        DesignSpace[] arrayDS = cc.arrayCIDS;
                        for (int ii = 0; ii < arrayDS.Length; ii++)
                        {
                            CCParameter[] arrayP = arrayDS[ii].arrayParameters;
                            for (int n = 0; n < arrayP.Length; n++)
                            {
                                CCParameter currP = arrayP[n];
                                if (currP.isProperty())
                                {
                                    if (currP.GetName() == propertyName)
                                    {
                                        currP.SetValue(Convert.ToString(sum));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Leaf case: the values of all parameters with that name are added, and each such
                // parameter is marked as an output. A parameter with no value sets the sum to
                // initValueMax or initValueMin for a _max or _min name, replacing anything added
                // so far. For other names it adds nothing.
                CCParameter[] parameters = ds.arrayParameters;
                for (int i = 0; i < parameters.Length; i++)
                {
                    CCParameter p = parameters[i];
                    if (p.GetName() == propertyName)
                    {
                        if (!p.isObjectNull())
                        {
                            sum += p.GetDoubleValue();
                        }
                        else
                        {
                            if (propertyName.EndsWith("_max"))
                            {

                                sum = initValueMax;
                            }
                            else if (propertyName.EndsWith("_min"))
                            {
                                sum = initValueMin;
                            }
                        }
                        p.SetOutputParameter(true);
                    }
                }
            }
        }
        else
        {
            // Requirement results are added, but a result equal to initValueMin or initValueMax is
            // skipped, since that marker comes from an empty leaf or a requirement with no
            // existing paths. Requirements giving 4 and initValueMax leave 4. Maps for which
            // doesExist is false are ignored.
            for (int k = 0; k < arrayPM.Length; k++)
            {
                ParameterMap pm = arrayPM[k];
                if (pm.doesExist())
                {
                    double summ = sumFRPropertyInDR(dr.getDSfromDRarray(pm.targetParameter), dr, propertyName);
                    if (summ != initValueMin && summ != initValueMax)
                    {
                        sum += summ;
                    }
                }
            }
            // The sum is stored in every parameter of ds with that name, so each intermediate
            // design space shows its subtotal.
            CCParameter[] arrayP2 = ds.arrayParameters;
            for (int j = 0; j < arrayP2.Length; j++)
            {
                CCParameter p = arrayP2[j];
                if (p.GetName() == propertyName)
                {
                    p.SetValue(Convert.ToString(sum));

                }
            }
        }
        return sum;
    }

    /// <summary>
    /// Combines the paths below a requirement (FR). For a name ending in _max it keeps the largest
    /// result, for _min the smallest, and otherwise it adds them up. With paths giving 2, 5 and 3
    /// the results are 5, 2 and 10.
    /// </summary>
    private double sumFRPropertyInDR(DesignSpace fr, DiagramRegion dr, string propertyName)
    {
        double summ = 0.0;

        ParameterMap[] arrayPM = dr.isbPMconnectedToFR(fr);

        // For _max and _min names the start is the marker value. A requirement whose paths all
        // fail doesExist then returns initValueMax or initValueMin, which sumDSPropertyInDR skips.
        // For other names it returns 0.
        if (propertyName.EndsWith("_max"))
        {
            summ = initValueMax;
        }
        else if (propertyName.EndsWith("_min"))
        {
            summ = initValueMin;
        }
        bool firstPath = true;
        for (int i = 0; i < arrayPM.Length; i++)
        {
            ParameterMap currentPM = arrayPM[i];
            if (currentPM.doesExist())
            {
                double currentsumm = sumDSPropertyInDR(dr.getDSfromDRarray(currentPM.targetParameter), dr, propertyName);

                // The first existing path's result is taken as it is rather than compared with the
                // marker, so the marker never wins a comparison.
                if (firstPath)
                {
                    summ = currentsumm;
                    firstPath = false;
                }
                else
                {
                    if (propertyName.EndsWith("_max"))
                    {
                        if (currentsumm > summ)
                        {
                            summ = currentsumm;
                        }
                    }
                    else if (propertyName.EndsWith("_min"))
                    {
                        if (currentsumm < summ)
                        {
                            summ = currentsumm;
                        }
                    }
                    else
                    {
                        summ += currentsumm;
                    }
                }
            }
        }
        return summ;
    }

    /// <summary>
    /// Returns the position of the first occurrence of parameterID in arrayGuid by a linear scan,
    /// or -1 when it is absent. index counts the entries passed before the match. With arrayGuid
    /// [x, y, z], y gives 1 and w gives -1.
    /// </summary>
    private int getParameterIndex(Guid parameterID)
    {
        int index = 0;
        Guid[] arrG = arrayGuid;
        bool found = false;
        for (int i = 0; i < arrG.Length; i++)
        {
            if (arrG[i] == parameterID)
            {
                found = true;
                break;
            }
            else if (!found)
            {
                index++;
            }
        }
        if (!found)
        {
            index = -1;
        }
        return index;
    }
}
