/*
 * Builds a tree of component instances from a model and keeps a text log for it. Instanceiate
 * evaluates the formulas of one component and keeps only the arrayCSDS entries that a
 * DiagramRegion uses. It multiplies each kept entry by its composition parameter, then clones the
 * referenced component through addInstance, rewires that entry's parameter IDs to the clone, hangs
 * a TreeNode under the parent's tnCC and recurses into the clone. addInstance copies a component,
 * remaps the GUIDs in its parameter maps to the copy's own parameters and appends it to the array
 * passed by ref, which is InstanceComponents for the first two overloads. createMatrixInstances
 * stores one full instance array per combination of per-level values in SetiCCs, and CopyarrayCCs
 * duplicates a component array the same way. Shared state includes level, posX, posY,
 * InstanceComponents and bufferLog, which the Log methods fill and PutLogToGUI flushes into
 * LogText.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

    public partial class Model
    {
        /* One of the main methods of the program. Multiple instantiation of a CC can be created. 
         * By going through the arrayCSDS from the given instanciateCC the Parameters are determined.
         * instanciateCC - the CC that is going to be instanciated*/
        public void Instanceiate(Component instanciateCC)
        {
            // Counts how deep the recursion has gone; it sets the vertical placement of child
            // instances further down (level * 200 + posY), and is taken back on return.
            level++;

            // Runs over the whole InstanceComponents array, not just instanciateCC, at the start
            // of every call, including each recursive one, before any formula below is evaluated.
            reConnectGlobal(InstanceComponents);

            // Each phase is bracketed by a start time; tsTest and ts hold the elapsed time of the
            // phase they follow.
            DateTime start = DateTime.Now;
            DesignSpace[] tmpArrayDS = instanciateCC.arrayDS;
            int i, j, k, l, m, n, instanceCount, s, offsetX, u, v;
            //De instantierende CC zijn maar lokaal DS
            for (i = 0; i < tmpArrayDS.Length; i++)
            {
                // The parameter maps of five sets are evaluated in a fixed order: arrayDS,
                // arrayFR, arrayC, arrayIFDS and then arrayIADS. Each map is passed to
                // ExecuteFormula once in this pass.
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (j = 0; j < tmpParameterMap.Length; j++)
                {
                    ExecuteFormula(tmpParameterMap[j]);
                }
            }
            tmpArrayDS = instanciateCC.arrayFR;
            for (i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (j = 0; j < tmpParameterMap.Length; j++)
                {
                    ExecuteFormula(tmpParameterMap[j]);
                }
            }
            tmpArrayDS = instanciateCC.arrayC;
            for (i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (j = 0; j < tmpParameterMap.Length; j++)
                {
                    ExecuteFormula(tmpParameterMap[j]);
                }
            }
            tmpArrayDS = instanciateCC.arrayIFDS;
            for (i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (j = 0; j < tmpParameterMap.Length; j++)
                {
                    ExecuteFormula(tmpParameterMap[j]);
                }
            }
            tmpArrayDS = instanciateCC.arrayIADS;
            for (i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (j = 0; j < tmpParameterMap.Length; j++)
                {
                    ExecuteFormula(tmpParameterMap[j]);
                }
            }

            // Runs only after all five sets above are evaluated, so executeDRFormulas and
            // markUnusedInstaciatedIF work with the values those maps produced.
            executeDRFormulas(instanciateCC);

            markUnusedInstaciatedIF();

            TimeSpan tsTest = DateTime.Now - start;

            /****** FindDS needed for FR *****/
            DiagramRegion[] tmpArrayDR = instanciateCC.arrayDR;
            // Only the first DR and the first DS it uses are checked for order (CON, "rf") links, and
            // only when multiInstances is set.
            if (tmpArrayDR.Length > 0)
            {
                DiagramRegion tempDR = tmpArrayDR[0];//only need to check the first DS in the right-hand side of the DR
                DesignSpace[] drUsesDS = tempDR.arrayDRusesDS;
                if (drUsesDS.Length > 0 && multiInstances)
                {
                    DesignSpace firstUsedDS = drUsesDS[0];
                    ParameterMap[] drConnections = tempDR.arrayDRconnections;
                    for (int i1 = 0; i1 < drConnections.Length; i1++)
                    {
                        ParameterMap drc = drConnections[i1];
                        // A connection is followed only when its parent parameter ID equals the ID
                        // of the first used DesignSpace and its DRconnection is order. Its
                        // targetParameter is then looked up in the same DiagramRegion, and the
                        // result goes to checkFRforMultiDS with the region and the component.
                        // Several matching connections each trigger their own check.
                        if (firstUsedDS.ID == drc.parentParameterID && drc.DRconnection == DRConnectionType.order)
                        {
                            DesignSpace ds4fr = tempDR.getDSfromDRarray(drc.targetParameter);
                            checkFRforMultiDS(ds4fr, tempDR, instanciateCC);
                        }
                    }
                }
            }

            start = DateTime.Now;
            DesignSpace[] tmpArrayCSDS = instanciateCC.arrayCSDS;

            // Marks which arrayCSDS entries are in use: an entry's csChoosen becomes true only
            // when its ID equals the ID of some DesignSpace in arrayDRusesDS of any DiagramRegion.
            // The flag is reset to false first, so a mark left from an earlier pass does not keep
            // an entry alive. Example: entries A, B and C with regions using A and C leave B
            // unmarked.
            for (l = 0; l < tmpArrayCSDS.Length; l++)
            {
                DesignSpace tmpCSDS = tmpArrayCSDS[l];
                tmpCSDS.csChoosen = false;
                if (tmpArrayDR != null)
                {
                    foreach (DiagramRegion tmpDR in tmpArrayDR)
                    {
                        DesignSpace[] drUsesDS = tmpDR.arrayDRusesDS;
                        for (m = 0; m < drUsesDS.Length; m++)
                        {
                            DesignSpace usedDS = drUsesDS[m];
                            if (tmpCSDS.ID == usedDS.ID)
                            {
                                tmpCSDS.csChoosen = true;
                            }
                        }
                    }
                }
            }
            // Removes the unmarked entries by index. n is not advanced after DeleteCS(n), so
            // whatever entry then sits at index n is checked next. For A, B, C with B unmarked, n
            // goes 0, 1, B is deleted, and C is then checked at index 1.
            n = 0;
            while (n < instanciateCC.arrayCSDS.Length)
            {
                if (!instanciateCC.arrayCSDS[n].csChoosen)
                    instanciateCC.DeleteCS(n);
                else
                    n++;
            }
            TimeSpan ts = DateTime.Now - start;


            start = DateTime.Now;
            n = 0;
            // Multiplies each chosen entry that has not yet been executed. The array can grow
            // through AddCSDS and shrink through DeleteCS while the loop runs, so its length is
            // read again on every check, and n advances only past an entry that stays.
            while (n < instanciateCC.arrayCSDS.Length)
            {
                DesignSpace instanciateDS = instanciateCC.arrayCSDS[n];
                if (instanciateDS.csChoosen && !instanciateDS.csExcecuted)
                {
                    ParameterMap compositionMap = instanciateDS.CompositionRuleMap;
                    if (compositionMap != null)
                    {
                        // The rule map is run before CompositionParameter is read, so any value it
                        // sets is in place for the count.
                        ExecuteFormula(compositionMap);
                    }

                    CCParameter composition = instanciateDS.CompositionParameter;

                    // Without a composition parameter the entry yields exactly one instance,
                    // itself.
                    instanceCount = 1;
                    if (composition != null)
                    {
                        if (composition.GetStringValue() != null)
                        {
                            string value = instanciateDS.CompositionParameter.GetStringValue();
                            // The raw value is logged before the digit check, and the resulting
                            // count after it.
                            Log("Number of instances for CS:" + instanciateDS.Name + " is: " + value);
                            int charIndex = 0;
                            bool isNumber = true;
                            // The string value is accepted only if every character passes
                            // Char.IsNumber. "12" gives 12 instances, while "2.5" or "-1" stops at
                            // the '.' or '-' and gives 0 instances with a warning, which removes
                            // the entry below.
                            while (charIndex < value.Length && isNumber)
                            {
                                isNumber = isNumber && Char.IsNumber(value, charIndex);
                                charIndex++;
                            }
                            if (isNumber == true)
                            {
                                instanceCount = instanciateDS.CompositionParameter.GetIntValue();
                            }
                            else
                            {
                                instanceCount = 0;
                                Log("Number of instances for " + instanciateDS.Name + " was not integer value", LogLevel.WARNING);
                            }
                            Log("Number of instances for CS:" + instanciateDS.Name + " is: " + Convert.ToString(instanceCount));
                        }
                        else
                        {
                            // When there is no string value, the count comes straight from
                            // GetIntValue without the digit check.
                            instanceCount = instanciateDS.CompositionParameter.GetIntValue();
                        }
                    }

                    // The original CS counts as instance 1, so only instanceCount - 1 copies are
                    // made. For instanceCount = 3, copies named "X #2" and "X #3" are added and the
                    // original becomes "X #1".
                    for (s = 1; s < instanceCount; s++)
                    {
                        // Each copy drops its composition parameter and rule map. If the loop
                        // reaches a copy later, its count stays at the default of 1 and it is not
                        // multiplied again.
                        DesignSpace copy = new DesignSpace(instanciateDS, true);
                        copy.CompositionParameter = null;
                        copy.CompositionRuleMap = null;
                        copy.iName = copy.iName + " #" + Convert.ToString(s + 1);
                        instanciateCC.AddCSDS(copy);
                    }

                    // A count of 0 deletes the entry by reference, and n is not advanced, so the
                    // entry that then sits at n is checked next. A negative count from GetIntValue
                    // makes no copies either, but it falls through to the else branch and the
                    // entry is kept.
                    if (instanceCount == 0)
                    {
                        instanciateCC.DeleteCS(instanciateDS);
                    }
                    else
                    {
                        // The " #1" suffix is only added when copies were made, so a single
                        // instance keeps its plain name.
                        if (instanceCount > 1)
                            instanciateDS.iName = instanciateDS.iName + " #1";
                        n++;
                    }
                }
                else if (!instanciateDS.csChoosen)
                {
                    // An entry that is not chosen is deleted here as well, again without advancing
                    // n.
                    instanciateCC.DeleteCS(instanciateDS);
                }
                else
                {
                    n++;
                }
            }

            tsTest = DateTime.Now - start;

            /************** HERE IS THE REAL START *********************/
            tmpArrayCSDS = instanciateCC.arrayCSDS;
            // offsetX is the horizontal offset. Each child created at this level moves 200 to the
            // right of the previous one.
            offsetX = 0;
            // Only chosen entries whose csExcecuted flag is still false produce a child; the flag
            // is set just before the recursive call.
            for (k = 0; k < tmpArrayCSDS.Length; k++)
            {
                DesignSpace csds = tmpArrayCSDS[k];
                if (csds.csChoosen && !csds.csExcecuted)
                {
                    // CSID names the template component. If getCCfromID finds none, the entry is
                    // skipped and offsetX does not move.
                    Component tempCC = getCCfromID(csds.CSID);
                    if (tempCC != null)
                    {
                        // The child is appended to InstanceComponents, and its position follows
                        // the depth. With posX 0, posY 50 and level 2, the first child sits at (0,
                        // 450) and the second at (200, 450), since offsetX grows by 200 per child
                        // and starts at 0 in each call.
                        tempCC = addInstance(ref InstanceComponents, tempCC, posX + offsetX, level * 200 + posY, csds.iName, csds.ID);

                        // InstanceLevel counts from the parent, so each child is one deeper than
                        // the component that created it.
                        tempCC.InstanceLevel = instanciateCC.InstanceLevel + 1;

                        offsetX += 200;
                        //sets new ID based on the model ID
                        Guid newCCID = tempCC.GetID();
                        // CSID is switched from the template to the new instance, so later lookups
                        // through this entry reach the instance.
                        csds.CSID = newCCID;

                        ParameterMap[] tmpArrayParameterMap1 = csds.arrayParameterMaps;
                        // The entry's parameter maps still hold the template's parameter IDs. Each
                        // selected ID, and the target when it is not empty, is replaced by what
                        // getNewParameterIDfromModelID returns for the instance. Unlike
                        // addInstance, there is no fallback to a clone-ID lookup or to the old ID.
                        for (u = 0; u < tmpArrayParameterMap1.Length; u++)
                        {
                            ParameterMap tempMap = tmpArrayParameterMap1[u];
                            Guid newID = new Guid();
                            Guid[] tmpMapSelectedParam = tempMap.arrayGuidSelectedParameters;
                            for (v = 0; v < tmpMapSelectedParam.Length; v++)
                            {
                                Guid oldID = tmpMapSelectedParam[v];
                                newID = tempCC.getNewParameterIDfromModelID(oldID);
                                tempMap.arrayGuidSelectedParameters[v] = newID;
                            }
                            if (tempMap.targetParameter != Guid.Empty)
                            {
                                newID = tempCC.getNewParameterIDfromModelID(tempMap.targetParameter);
                                tempMap.targetParameter = newID;
                            }
                        }

                        // The tree label carries the instance name only when one was given, as
                        // "CC: " + GetName() + " - " + iName.
                        if (tempCC.iName != null && tempCC.iName != "")
                            tempCC.tnCC = new TreeNode("CC: " + tempCC.GetName() + " - " + tempCC.iName);
                        else
                            tempCC.tnCC = new TreeNode("CC: " + tempCC.GetName());

                        // instanciateCC.tnCC must already be set, since the child's node is added
                        // to it, so the top component's node has to exist before the first call.
                        instanciateCC.tnCC.Nodes.Add(tempCC.tnCC);

                        // After each child, every parameter map of every entry in
                        // instanciateCC.arrayCSDS is run again. This way the maps rewired above
                        // are evaluated with the child's parameter IDs before recursing.
                        DesignSpace[] tmpArrayCSDS2 = instanciateCC.arrayCSDS;
                        for (u = 0; u < tmpArrayCSDS2.Length; u++)
                        {
                            ParameterMap[] tmpArrayParameterMap = tmpArrayCSDS2[u].arrayParameterMaps;
                            for (v = 0; v < tmpArrayParameterMap.Length; v++)
                            {
                                ExecuteFormula(tmpArrayParameterMap[v]);
                            }
                        }
                        // The flag is set before the recursive call, so this entry is already
                        // marked while the child's subtree is built.
                        csds.csExcecuted = true;
                        // Recursion is depth first: a child's whole subtree is built, one level
                        // deeper, before the next sibling is created.
                        Instanceiate(tempCC);
                    }

                }
            }
            // Undoes the increment at the start so the caller's later children keep their vertical
            // row.
            level--;
        }


        /// <summary>
        /// Builds one instance set for every combination of values across the levels of
        /// CSdoCIParameters, starting from the given index. At each level, a step of 0 means the
        /// values come from the strings in arrayInstance; otherwise they run from startInstance to
        /// endInstance in steps of stepInstance. Two strings at level 0 and a range 1 to 3 step 1
        /// at level 1 give 2 × 3 = 6 sets. The parameter hides the level field, so this recursion
        /// leaves Instanceiate's depth counter alone.
        /// </summary>
        public void createMatrixInstances(int level)
        {
            if (stepInstance[level] == 0)
            {
                foreach (string item in arrayInstance[level])
                {
                    // The value stays set while the deeper levels run, so the innermost call sees
                    // one value from every level.
                    CSdoCIParameters[level].SetValue(item);
                    if (level == CSdoCIParameters.Length - 1)
                    {
                        // all values needed to create the instance parameterMap are set
                        InstanceComponents = new Component[0];
                        // make instance of the top CC
                        addInstance(ref InstanceComponents, Components[0], posX, posY, "", Guid.Empty);
                        // CreateOneInstance runs on a fresh InstanceComponents that holds only the
                        // instance of Components[0].
                        CreateOneInstance();
                        // A new array is assigned to InstanceComponents for each set, so the array
                        // stored in SetiCCs is not overwritten by the next combination. SetiCCs
                        // grows by one per set.
                        Array.Resize<Component[]>(ref SetiCCs, SetiCCs.Length + 1);
                        SetiCCs[SetiCCs.Length - 1] = InstanceComponents;
                    }
                    else
                    {
                        createMatrixInstances(level + 1);
                    }
                }

            }
            else
            {
                // The range includes the end value. The end is widened by a billionth of a step, so
                // a step such as 0.1, which adds up to slightly more than the end, still reaches it.
                for (double value = startInstance[level]; value <= endInstance[level] + stepInstance[level] * 1e-9; value = value + stepInstance[level])
                {
                    // Convert.ToString formats the double with the current culture, so the decimal
                    // separator in the text follows system settings.
                    CSdoCIParameters[level].SetValue(Convert.ToString(value));
                    if (level == CSdoCIParameters.Length - 1)
                    {
                        // all values needed to create the instance parameterMap are set
                        InstanceComponents = new Component[0];
                        // make instance of the top CC
                        addInstance(ref InstanceComponents, Components[0], posX, posY, "", Guid.Empty);
                        CreateOneInstance();
                        Array.Resize<Component[]>(ref SetiCCs, SetiCCs.Length + 1);
                        SetiCCs[SetiCCs.Length - 1] = InstanceComponents;
                    }
                    else
                    {
                        createMatrixInstances(level + 1);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the copy to InstanceComponents.
        /// </summary>
        public Component addInstance(Component cc, int X, int Y, String instanceName, Guid instanciatingCSID)
        {
            return addInstance(ref InstanceComponents, cc, X, Y, instanceName, instanciatingCSID);
        }

        /// <summary>
        /// Same as above, passing Guid.Empty as the instantiating entry ID.
        /// </summary>
        public Component addInstance(Component cc, int X, int Y, String instanceName)
        {
            return addInstance(ref InstanceComponents, cc, X, Y, instanceName, Guid.Empty);
        }

        public Component addInstance(ref Component[] arrayCCs, Component cc, int X, int Y, String instanceName, Guid instanciatingCSID)
        {
            // Copies cc at (X, Y) and records the instantiating entry ID and the instance name on
            // the copy.
            Component tempCC = new Component(cc, true, X, Y);
            tempCC.SetInstanciatingCSID(instanciatingCSID);
            tempCC.iName = instanceName;

            /* SetGuids */
            DesignSpace[] tmpArrayDS = tempCC.arrayFR;
            // The same remapping runs over arrayFR, arrayC, arrayDS, arrayCSDS, arrayCIDS and
            // arrayIFDS. Each selected parameter ID is looked up first as a model ID, then as a
            // clone ID, and is left unchanged if neither finds a match. The parent parameter ID
            // gets the same two lookups but no final fallback, so it takes whatever the clone-ID
            // lookup returns when the model-ID lookup yields Guid.Empty.
            for (int i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (int j = 0; j < tmpParameterMap.Length; j++)
                {
                    Guid oldID, newID = new Guid();
                    ParameterMap tempMap = tmpParameterMap[j];
                    Guid[] tmpArrGuidSelected = tempMap.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSelected.Length; k++)
                    {
                        oldID = tmpArrGuidSelected[k];
                        newID = tempCC.getNewParameterIDfromModelID(oldID);
                        if (newID == Guid.Empty)
                        {
                            newID = tempCC.getNewParameterIDfromCloneID(oldID);
                            if (newID == Guid.Empty)
                            {
                                newID = oldID;
                            }
                        }
                        tempMap.arrayGuidSelectedParameters[k] = newID;
                    }
                    //het ding is te weten vanuit parameterMap calculatie
                    newID = tempCC.getNewParameterIDfromModelID(tempMap.parentParameterID);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(tempMap.parentParameterID);
                    }
                    tempMap.parentParameterID = newID;
                }
            }

            tmpArrayDS = tempCC.arrayC;
            for (int i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (int j = 0; j < tmpParameterMap.Length; j++)
                {
                    Guid oldID, newID = new Guid();
                    ParameterMap tempMap = tmpParameterMap[j];
                    Guid[] tmpArrGuidSelected = tempMap.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSelected.Length; k++)
                    {
                        oldID = tmpArrGuidSelected[k];
                        newID = tempCC.getNewParameterIDfromModelID(oldID);
                        if (newID == Guid.Empty)
                        {
                            newID = tempCC.getNewParameterIDfromCloneID(oldID);
                            if (newID == Guid.Empty)
                            {
                                newID = oldID;
                            }
                        }
                        tempMap.arrayGuidSelectedParameters[k] = newID;
                    }
                    //het ding is te weten vanuit parameterMap calculatie
                    newID = tempCC.getNewParameterIDfromModelID(tempMap.parentParameterID);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(tempMap.parentParameterID);
                    }
                    tempMap.parentParameterID = newID;
                }
            }

            tmpArrayDS = tempCC.arrayDS;
            for (int i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (int j = 0; j < tmpParameterMap.Length; j++)
                {
                    Guid oldID, newID = new Guid();
                    ParameterMap tempMap = tmpParameterMap[j];
                    Guid[] tmpArrGuidSelected = tempMap.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSelected.Length; k++)
                    {
                        oldID = tmpArrGuidSelected[k];
                        newID = tempCC.getNewParameterIDfromModelID(oldID);
                        if (newID == Guid.Empty)
                        {
                            newID = tempCC.getNewParameterIDfromCloneID(oldID);
                            if (newID == Guid.Empty)
                            {
                                newID = oldID;
                            }
                        }
                        tempMap.arrayGuidSelectedParameters[k] = newID;
                    }
                    //het ding is te weten vanuit parameterMap calculatie
                    newID = tempCC.getNewParameterIDfromModelID(tempMap.parentParameterID);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(tempMap.parentParameterID);
                    }
                    tempMap.parentParameterID = newID;
                }
            }

            tmpArrayDS = tempCC.arrayCSDS;
            for (int i = 0; i < tmpArrayDS.Length; i++)
            {
                DesignSpace csds = tmpArrayDS[i];
                ParameterMap[] tmpArrayParameterMaps = csds.arrayParameterMaps;
                for (int j = 0; j < tmpArrayParameterMaps.Length; j++)
                {
                    ParameterMap tmpParameterMap = tmpArrayParameterMaps[j];
                    Guid oldID, newID = new Guid();
                    Guid[] tmpArrGuidSelected = tmpParameterMap.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSelected.Length; k++)
                    {
                        oldID = tmpArrGuidSelected[k];
                        newID = tempCC.getNewParameterIDfromModelID(oldID);
                        if (newID == Guid.Empty)
                        {
                            newID = tempCC.getNewParameterIDfromCloneID(oldID);
                            if (newID == Guid.Empty)
                            {
                                newID = oldID;
                            }
                        }
                        tmpParameterMap.arrayGuidSelectedParameters[k] = newID;
                    }
                    //het ding is te weten vanuit parameterMap calculatie
                    newID = tempCC.getNewParameterIDfromModelID(tmpParameterMap.parentParameterID);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(tmpParameterMap.parentParameterID);
                    }
                    tmpParameterMap.parentParameterID = newID;
                }


                // Entries of arrayCSDS also carry a composition rule map, whose selected IDs and
                // parent ID are remapped with the same rules.
                ParameterMap tmpCompositionRuleMap = csds.CompositionRuleMap;
                Guid ruleOldID, ruleNewID = new Guid();
                if (tmpCompositionRuleMap != null)
                {
                    Guid[] tmpArrGuidSelected = tmpCompositionRuleMap.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSelected.Length; k++)
                    {
                        ruleOldID = tmpArrGuidSelected[k];
                        ruleNewID = tempCC.getNewParameterIDfromModelID(ruleOldID);
                        if (ruleNewID == Guid.Empty)
                        {
                            ruleNewID = tempCC.getNewParameterIDfromCloneID(ruleOldID);
                            if (ruleNewID == Guid.Empty)
                            {
                                ruleNewID = ruleOldID;
                            }
                        }
                        tmpCompositionRuleMap.arrayGuidSelectedParameters[k] = ruleNewID;
                    }
                    //het ding is te weten vanuit parameterMap calculatie
                    ruleNewID = tempCC.getNewParameterIDfromModelID(tmpCompositionRuleMap.parentParameterID);
                    if (ruleNewID == Guid.Empty)
                    {
                        ruleNewID = tempCC.getNewParameterIDfromCloneID(tmpCompositionRuleMap.parentParameterID);
                    }
                    tmpCompositionRuleMap.parentParameterID = ruleNewID;
                }
            }
            tmpArrayDS = tempCC.arrayCIDS;
            for (int i = 0; i < tmpArrayDS.Length; i++)
            {
                ParameterMap[] tmpParameterMap = tmpArrayDS[i].arrayParameterMaps;
                for (int j = 0; j < tmpParameterMap.Length; j++)
                {
                    ParameterMap tempMap = tmpParameterMap[j];
                    Guid oldID, newID = new Guid();
                    Guid[] tmpArrGuidSelected = tempMap.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSelected.Length; k++)
                    {
                        oldID = tmpArrGuidSelected[k];
                        newID = tempCC.getNewParameterIDfromModelID(oldID);
                        if (newID == Guid.Empty)
                        {
                            newID = tempCC.getNewParameterIDfromCloneID(oldID);
                            if (newID == Guid.Empty)
                            {
                                newID = oldID;
                            }
                        }
                        tempMap.arrayGuidSelectedParameters[k] = newID;
                    }
                    //het ding is te weten vanuit parameterMap calculatie
                    newID = tempCC.getNewParameterIDfromModelID(tempMap.parentParameterID);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(tempMap.parentParameterID);
                    }
                    tempMap.parentParameterID = newID;
                }
            }

            //op het einde met setting new id's extra nodig omdaat CS data CCid weeggooid.
            tmpArrayDS = tempCC.arrayIFDS;
            for (int i = 0; i < tmpArrayDS.Length; i++)
            {
                DesignSpace ifds = tmpArrayDS[i];
                ParameterMap[] tmpParameterMap = ifds.arrayParameterMaps;
                for (int j = 0; j < tmpParameterMap.Length; j++)
                {
                    Guid oldID, newID = new Guid();
                    ParameterMap tempMap = tmpParameterMap[j];
                    Guid[] tmpArrGuidSelected = tempMap.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSelected.Length; k++)
                    {
                        oldID = tmpArrGuidSelected[k];
                        newID = tempCC.getNewParameterIDfromModelID(oldID);
                        if (newID == Guid.Empty)
                        {
                            newID = tempCC.getNewParameterIDfromCloneID(oldID);
                            if (newID == Guid.Empty)
                            {
                                newID = oldID;
                            }
                        }
                        tempMap.arrayGuidSelectedParameters[k] = newID;
                    }
                    //het ding is te weten vanuit parameterMap calculatie
                    newID = tempCC.getNewParameterIDfromModelID(tempMap.parentParameterID);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(tempMap.parentParameterID);
                    }
                    tempMap.parentParameterID = newID;
                }
                // After an IFDS entry's maps are rewired, updateArrayCCsWithNewParameterID
                // receives its modelID and new ID along with arrayCCs. At this point arrayCCs does
                // not yet contain tempCC, which is passed separately.
                updateArrayCCsWithNewParameterID(ref arrayCCs, ifds.modelID, ifds.ID, tempCC);
            }

            // Region connections differ from the sets above. Selected IDs, targetParameter and
            // parentParameterID are each overwritten only when one of the two lookups finds a new
            // ID, so an unmatched ID keeps its old value instead of becoming Guid.Empty.
            DiagramRegion[] tmpArrayDR = tempCC.arrayDR;
            for (int i = 0; i < tmpArrayDR.Length; i++)
            {
                ParameterMap[] drConnections = tmpArrayDR[i].arrayDRconnections;
                for (int j = 0; j < drConnections.Length; j++)
                {
                    ParameterMap drConnection = drConnections[j];
                    Guid newID = new Guid();
                    Guid[] tmpArrGuidSel = drConnection.arrayGuidSelectedParameters;
                    for (int k = 0; k < tmpArrGuidSel.Length; k++)
                    {
                        Guid oldID = tmpArrGuidSel[k];
                        newID = tempCC.getNewParameterIDfromModelID(oldID);
                        if (newID == Guid.Empty)
                        {
                            newID = tempCC.getNewParameterIDfromCloneID(oldID);
                        }
                        if (newID != Guid.Empty)
                        {
                            drConnection.arrayGuidSelectedParameters[k] = newID;
                        }
                    }
                    newID = tempCC.getNewParameterIDfromModelID(drConnection.targetParameter);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(drConnection.targetParameter);
                    }
                    if (newID != Guid.Empty)
                    {
                        drConnection.targetParameter = newID;
                    }
                    newID = tempCC.getNewParameterIDfromModelID(drConnection.parentParameterID);
                    if (newID == Guid.Empty)
                    {
                        newID = tempCC.getNewParameterIDfromCloneID(drConnection.parentParameterID);
                    }
                    if (newID != Guid.Empty)
                    {
                        drConnection.parentParameterID = newID;
                    }
                }
            }

            // Array.Resize allocates a new array, which is why arrayCCs is passed by ref. The
            // caller's variable, such as InstanceComponents, then points at the longer array with
            // the copy last.
            Array.Resize<Component>(ref arrayCCs, arrayCCs.Length + 1);
            arrayCCs[arrayCCs.Length - 1] = tempCC;

            Log(tempCC.GetName() + " is instanciated");

            return tempCC;

        }

        public Component[] CopyarrayCCs(Component[] arraytoCopy)
        {
            Component[] copies = new Component[0];
            int i, j, k, l;
            for (i = 0; i < arraytoCopy.Length; i++)
            {
                Component tempCC = arraytoCopy[i];
                // Each component is copied with its own position and its GetName() as instance
                // name, into the local copies array rather than InstanceComponents.
                Component newCC = addInstance(ref copies, tempCC, tempCC.getX(), tempCC.getY(), tempCC.GetName(), Guid.Empty);
                // After every copy, all copies made so far, the new one included, are scanned for
                // arrayCSDS entries whose CSID equals the new copy's GetCloneID(). Those entries
                // are re-pointed to the copy's GetID(), and their selected and target parameter
                // IDs are remapped to it. An entry is therefore only matched against components
                // copied at or after its own position in arraytoCopy.
                for (j = 0; j < copies.Length; j++)
                {
                    DesignSpace[] compositionSpaces = copies[j].arrayCSDS;
                    for (k = 0; k < compositionSpaces.Length; k++)
                    {
                        DesignSpace tmpDS = compositionSpaces[k];
                        if (tmpDS.CSID == newCC.GetCloneID())
                        {
                            tmpDS.CSID = newCC.GetID();
                            ParameterMap[] tmpArrayParameterMap = tmpDS.arrayParameterMaps;
                            for (l = 0; l < tmpArrayParameterMap.Length; l++)
                            {
                                ParameterMap tempMap = tmpArrayParameterMap[l];
                                Guid newID = new Guid();
                                Guid[] tmpMapSelectedParam = tempMap.arrayGuidSelectedParameters;
                                for (int m = 0; m < tmpMapSelectedParam.Length; m++)
                                {
                                    Guid oldID = tmpMapSelectedParam[m];
                                    newID = newCC.getNewParameterIDfromModelID(oldID);
                                    tempMap.arrayGuidSelectedParameters[m] = newID;
                                }
                                // Empty targets are left alone, as in Instanceiate.
                                if (tempMap.targetParameter != Guid.Empty)
                                {
                                    newID = newCC.getNewParameterIDfromModelID(tempMap.targetParameter);
                                    tempMap.targetParameter = newID;
                                }
                            }
                        }
                    }
                }
            }
            // reConnectGlobal runs once on the finished array, after all CSID links have been
            // rewritten.
            reConnectGlobal(copies);
            return copies;

        }

        /* Clears the log*/
        public void LogClear()
        {
            // Both the text box and the unflushed buffer are emptied, so messages logged but not
            // yet flushed are dropped too.
            this.LogText.Text = "";
            this.bufferLog = "";
            this.LogText.SelectionStart = LogText.TextLength;
            this.LogText.ScrollToCaret();
        }

        /* Returns the log as a string */
        public string getLogText()
        {
            // Returns only what is shown in LogText; text still waiting in bufferLog is not
            // included.
            return this.LogText.Text;
        }

        /* Puts the pregenerated log info in the buffer to the GUI*/
        public void PutLogToGUI()
        {
            // Appends the buffer, empties it, then keeps only the last logsize characters. With
            // logsize 1000 and 1500 characters shown, Substring(500) keeps the final 1000. The
            // caret is moved to the end so the view scrolls to the newest line.
            this.LogText.Text += bufferLog;
            bufferLog = "";
            if (this.LogText.TextLength > logsize)
            {
                this.LogText.Text = LogText.Text.Substring(LogText.TextLength - logsize);
            }
            this.LogText.SelectionStart = LogText.TextLength;
            this.LogText.ScrollToCaret();
        }

        /* Logs typed string into the buffer with different log levels*/
        public void Log(String s, LogLevel level)
        {
            // A message is kept only when its level is at or above LogShowLevel in the LogLevel
            // order.
            if (LogShowLevel <= level)
            {
                // When the buffer already exceeds logsize, its first logsize / 2 characters are
                // dropped before the message is added; with logsize 1000 and 1200 buffered, 700
                // remain. The check runs before appending, so the buffer can end up longer than
                // logsize by one message.
                if (bufferLog != null && bufferLog.Length > logsize)
                {
                    bufferLog = bufferLog.Substring(logsize / 2);
                }
                // String concatenation treats a null buffer as empty, so the first message still
                // starts the buffer.
                bufferLog = bufferLog + s + "\n";
            }
        }

        /* Logs typed string into the buffer with the log level: 0*/
        public void Log(String s)
        {
            // Same as Log(s, level) with LogLevel.DEBUG, so these messages appear only when
            // LogShowLevel is DEBUG or lower.
            if (LogShowLevel <= LogLevel.DEBUG)
            {
                if (bufferLog != null && bufferLog.Length > logsize)
                {
                    bufferLog = bufferLog.Substring(logsize / 2);
                }
                bufferLog = bufferLog + s + "\n";
            }
        }
        
        /* Logs typed string into the Log-Frame with prospecting loglevels*/
        public void iLog(String s, LogLevel level)
        {
            // Writes straight to LogText, bypassing bufferLog, so the message shows at once and
            // ahead of any buffered messages not yet flushed. The text is trimmed to the last
            // logsize characters before the message is appended, so the box can exceed logsize by
            // one message.
            if (LogShowLevel <= level)
            {
                if (LogText.TextLength > logsize)
                {
                    LogText.Text = LogText.Text.Substring(LogText.TextLength - logsize);
                }
                this.LogText.Text += s + "\n";
                this.LogText.SelectionStart = LogText.TextLength;
                this.LogText.ScrollToCaret();
            }
        }

        /* Logs typed string into the Log-Frame with the log level: 0*/
        public void iLog(String s)
        {
            // Same as iLog(s, level) at LogLevel.DEBUG.
            if (LogShowLevel <= LogLevel.DEBUG)
            {
                if (LogText.TextLength > logsize)
                {
                    LogText.Text = LogText.Text.Substring(LogText.TextLength - logsize);
                }
                this.LogText.Text += s + "\n";
                this.LogText.SelectionStart = LogText.TextLength;
                this.LogText.ScrollToCaret();
            }
        }
    }
