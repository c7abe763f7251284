/*
 * Holds a serializable snapshot of a Model. The constructor takes the model's four component
 * collections and its log text. The remaining fields are left at their defaults by either
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Runtime.CompilerServices;

using System.Management;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualC;

[Serializable]
public class Project
{
    public Component[] saved_CCs;
    public Component[] saved_ShowCCs;
    public Component[] saved_iCCs;
    public Component[][] saved_SetiCCs;
    public Component[][][] saved_savedSetiCCs;
    public string saved_logText;

    public int saved_activeCC;
    public float saved_scaleRate;
    public float saved_translate_X;
    public float saved_translate_Y;
    public float saved_scale;
    public int saved_tabCC_Index;

    public Project(Model m)
    {
        saved_CCs = m.Components;
        saved_ShowCCs = m.showCCs;
        saved_iCCs = m.InstanceComponents;
        saved_SetiCCs = m.SetiCCs;
        saved_logText = m.getLogText();
    }

    /// <summary>
    /// XmlSerializer requires a public parameterless constructor like this one to rebuild a
    /// Project.
    /// </summary>
    public Project()
    {

    }
}
