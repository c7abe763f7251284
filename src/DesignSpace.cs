using System;
using System.Drawing;

//Classe que representa a DS; se for composição conterá o ID da conector selecionado, se for restrição guarda o ID das constrained conditions
[Serializable]
public class DesignSpace
{
    //Vetor com os parametros da DS
    public CCParameter[] arrayParameters;
    //Vetor com os maps feitos na DS
    public ParameterMap[] arrayParameterMaps;
    //Map para as regras de composição
    public ParameterMap CompositionRuleMap;
    //Parameter pra Indexação em composição
    public CCParameter CompositionParameter;

    //Se existir exibe o placeholder na caixinha da DS
    public Bitmap imageDS;
    //Nome da DS
    public String Name;
    //Nome do arquivo associado a essa DS
    public String iName;
    public String DRText;
    public String ConstraintValue;
    public RealizationType realizationType;
    //Paths
    public string CatiaExcelPath, RealizationPath, FreeCadFolderPath;

    //ID
    public Guid ID;
    //Caso esse design store tenha sido criado pelo instantiate, esse atributo vai ter o ID do model relacionado a esse parametro
    public Guid modelID;
    //Caso essa DS seja uma composição, esse attr contem sua referencia
    public Guid CSID;
    //Importantes durante a excução
    public  bool DRselected;
    public bool DRinactive;
    public bool csChoosen;
    public bool IFused;
    public bool csExcecuted;
    public bool isCO;
    public int TRL;
    public String description;
    public bool Excecutable;
    //Controle para quando essa DS existe para reescrever o DO ela é integrada ou não. Atualmente e para todas que sao tops e excecutaveis.
    public bool EraseAfterRead;
    public bool hiddenDR;
    public bool DRcopy;
    public Guid importingCE;
    //Usado para controle de evitar o crescimento da hierarquia qdo imported design rule e existir. Qdo escolher um filho que faz parte de algum outro componente(single ou multiple)
    //Esse flag distichata os que nao sao ascendentes da composição imported.
    public  bool DRimported;
    public bool hiddenChildrenDR;

    public bool IAMultiple;
    public bool IAExternal;

    public int posX, posY;
    public int posRelX, posRelY;
    public int posManX, posManY;
    public int numAltDS;

    public bool activeDR;
    public bool DRtop;
    //Para DSM
    public int DSMrow, DSMcol;

    public ulong numberOfVariants;


    /// <summary>
    /// Deep copy. Global parameters always keep their ID, even when newid is true, so every copy
    /// shares the same global. Parameters, maps, the composition parameter and the composition rule
    /// map are copied one by one. Many runtime flags and relative/manual positions are not copied
    /// and start at their defaults.
    /// </summary>
    public DesignSpace(DesignSpace other, bool newid)
    {
        this.Name = other.Name;
        // Throws if the source's parameter or map array is null. Both constructors below always
        // set them to empty arrays.
        this.arrayParameters = new CCParameter[other.arrayParameters.Length];
        int i = 0;
        foreach (CCParameter param in other.arrayParameters)
        {
            if (param.isGlobal())
                this.arrayParameters[i] = new CCParameter(param, false);
            else
                this.arrayParameters[i] = new CCParameter(param, newid);
            i++;
        }
        this.arrayParameterMaps = new ParameterMap[other.arrayParameterMaps.Length];
        i = 0;
        foreach (ParameterMap pm in other.arrayParameterMaps)
        {
            this.arrayParameterMaps[i] = new ParameterMap(pm, newid);
            i++;
        }
        if (newid)
        {
            // this.modelID is always still empty at this point, because it is a new object. So
            // every copy made with a new ID points modelID at its direct source, not at the first
            // model in the chain as CCParameter does.
            if (this.modelID == Guid.Empty)
                this.modelID = other.ID;
            this.ID = Guid.NewGuid();
                
        }
        else
        {
            this.ID = other.ID;
            // Without a new ID, modelID is set to the DS's own ID.
            this.modelID = this.ID;
        }
        if (other.CompositionParameter != null)
            this.CompositionParameter = new CCParameter(other.CompositionParameter, newid);
        if (other.CompositionRuleMap != null)
            this.CompositionRuleMap = new ParameterMap(other.CompositionRuleMap, newid);
        this.CSID = other.CSID;

        IAMultiple = other.IAMultiple;
        IAExternal = other.IAExternal;
        DRselected = other.DRselected;
        DRcopy = other.DRcopy;
        description = other.description;
        DRText = other.DRText;
        EraseAfterRead = other.EraseAfterRead;
        csChoosen = other.csChoosen;
        csExcecuted = other.csExcecuted;
        iName = other.iName;

        CatiaExcelPath = other.CatiaExcelPath;
        RealizationPath = other.RealizationPath;
        FreeCadFolderPath = other.FreeCadFolderPath;
        realizationType = other.realizationType;
        posX = other.posX;
        posY = other.posY;
        numberOfVariants = other.numberOfVariants;
        DRtop = other.DRtop;
    }
    //Construtor que atribui valores iniciais a matriz de parametros, de conexões, nome e atributos de checagem
    public DesignSpace(String n, Guid csid) 
    {
        arrayParameters = new CCParameter[0];
        arrayParameterMaps = new ParameterMap[0];
        this.CompositionParameter = new CCParameter();
		this.Name = n;
        this.CSID = csid;
        ID = Guid.NewGuid();
        DRselected = false;
        DRcopy = false;
        DRtop = false;
        csExcecuted = false;
	}
    //Construtor apenas atribuindo nome à DS. Iguala os vetores de struturas de leitura a ZERO
    public DesignSpace(String n)
    {
        arrayParameters = new CCParameter[0];
        arrayParameterMaps = new ParameterMap[0];
        this.Name = n;
        this.CompositionParameter = new CCParameter();
        ID = Guid.NewGuid();
        DRselected = false;
        DRcopy = false;
        DRtop = false;
        csExcecuted = false;
    }
    //Adiciona um parametro ao array de parametros da DS.
    public void AddParameter(CCParameter p)
    {
        Array.Resize(ref this.arrayParameters, this.arrayParameters.Length + 1);
        this.arrayParameters[this.arrayParameters.Length - 1] = p;
    }
    /// <summary>
    /// Removal moves the last parameter into slot i, so the parameter order is not preserved. An i
    /// outside the array, or an empty array, throws.
    /// </summary>
    public void DeleteParameter(int i)
    {
        this.arrayParameters[i] = this.arrayParameters[arrayParameters.Length-1];
        Array.Resize(ref this.arrayParameters, this.arrayParameters.Length - 1);
    }
    public void DeleteConnection(int i)
    {
    }
    //Adiciona um ParameterMap ao vetor
    public void AddParameterMap(ParameterMap pm)
    {
        Array.Resize(ref this.arrayParameterMaps, this.arrayParameterMaps.Length + 1);
        this.arrayParameterMaps[this.arrayParameterMaps.Length - 1] = pm;
    }
    //Remove ParameterMap
    public void RemoveParameterMap(ParameterMap pm)
    {
        // Every map with the same parent parameter ID as pm is removed, not only pm itself. The
        // last map is swapped into slot i and i is decremented so that the moved-in map is also
        // checked.
        for (int i = 0; i < this.arrayParameterMaps.Length; i++)
        {
            Guid parentID = arrayParameterMaps[i].GetParentParameterID();
            if (pm.GetParentParameterID() == parentID)
            {
                this.arrayParameterMaps[i] = arrayParameterMaps[arrayParameterMaps.Length - 1];
                Array.Resize(ref this.arrayParameterMaps, this.arrayParameterMaps.Length - 1);
                i--;
            }
        }

    }
    //Retorna o nome da DS
    public string GetName()
    {
        return this.Name;
    }

    //Retorna o ID da DS atual
    public Guid GetID()
    {
        return this.ID;

    }
    public int getX()
    {
        return posX;
    }
    public int getY()
    {
        return posY;
    }
    public void setX(int x)
    {
        posX = x;
    }
    public void setY(int y)
    {
        posY = y;
    }
    public void setRelX(int x)
    {
        posRelX = x;
    }
    public void setRelY(int y)
    {
        posRelY = y;
    }
    public void setManX(int x)
    {
        posManX = x;
    }
    public void setManY(int y)
    {
        posManY = y;
    }

    /// <summary>
    /// A DS counts as CE whenever it has a non-empty CSID, that is, when it belongs to a
    /// composition.
    /// </summary>
    public bool isCE()
    {
        if (this.CSID == Guid.Empty)
            return false;
        else
            return true;
    }
    public int getRelX()
    {
        return posRelX;
    }
    public int getRelY()
    {
        return posRelY;
    }
    public int getManX()
    {
        return posManX;
    }
    public int getManY()
    {
        return posManY;
    }
    /// <summary>
    /// This hides object.ToString rather than overriding it. Calls made through an object reference
    /// still use the default text.
    /// </summary>
    public virtual string ToString()
    {
        return Name;
    }
}

public class YComparer : System.Collections.Generic.IComparer<DesignSpace>
{
    /// <summary>
    /// Orders design spaces by posY, ascending. Neither argument may be null.
    /// </summary>
    public int Compare(DesignSpace x, DesignSpace y)
    {
        int a = x.posY, b = y.posY;

        return a > b ? 1 : a == b ? 0 : -1;
    }
}
