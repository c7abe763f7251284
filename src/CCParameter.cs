using System;

//Classe que modela um parametro de uma composição ou restrição (derivados da classe genérica DesignSpace).
[Serializable]
public class CCParameter
{
    public bool changeFlag;
    //O nome do parametro
    private string name;
    //O tipo do parametro atual. Existem 5 tipos de parametros: real, integer, boolean, text e password. Os quais representam números reais, integers, booleanos, strings e password respectivamente
    private string type;
    //O objeto que possuí o valor do parametro. Sendo assim toda alteração feita pelo usuario no valor do parametro é efetuada nesse objeto.
    private Object obj;
    //Armazena o estado inicial do objeto, para que na hora da clonagem o set de alteração ou regras nao afete o parametro
    private Object objectOriginalState;
    //Cada parametro pode ter um conjunto de valores, sendo que essa propriedade representa essa lista de valores. Tais valores podem ser usados num processo de analises paramétricas.
    private String[] arrayValues;
    //Esse atributo guarda o ID do Value Parameter Variance que foi selecionado. -1 se estiver nulo.
    private int selectedVPV;
    //Variável booleana que diz se um parametro é de saida ou não
    private bool outputParameter;
    //Variável booleana que diz se um parametro é constrain condition
    private bool constrainCondition;
    //Varivável booleana que diz se um parametro é global ou nao
    private bool globalParameter;
    //Variável booleana pra saber se o parametro quando fechar o loop reseta pra valor original
    private bool resetOnEachLoop;

    //ID do parametro
    private Guid ID;
    //Caso esse parametro tenha sido criado pelo instantiate de algum componente, esse atributo vai ter o ID do model relacionado a esse parametro
    private Guid modelID;
    //Após o Instantiate, o parametro copiado tem os valores do Model tbm, esse atributo seta a relação de clone ao model
    private Guid cloneID;
    /// <summary>
    /// Copy constructor. With newid false the copy keeps the source ID. With newid true it gets a
    /// fresh ID and records its lineage: modelID points at the first model in the chain, and
    /// cloneID at the parameter it was copied from.
    /// </summary>
    public CCParameter(CCParameter other, bool newid)
    {
        this.name = other.name;
        this.type = other.type;
        this.obj = other.obj;
        // The original state is taken from the source's current value, not from the source's own
        // original state. A copy of a copy therefore starts from whatever value the source held at
        // copy time.
        this.objectOriginalState = other.obj;
        this.constrainCondition = other.constrainCondition;
        this.resetOnEachLoop = other.resetOnEachLoop;
        this.outputParameter = other.outputParameter;
        this.selectedVPV = other.selectedVPV;
        this.changeFlag = true;
        this.globalParameter = other.globalParameter;
        // Alternative values are copied with the selection, so selectedVPV indexes the copy's list.
        this.arrayValues = (string[])other.arrayValues.Clone();
        if (newid)
        {
            // A source with no modelID is itself the model, so its ID becomes the modelID. A
            // source that is already a clone passes its modelID on unchanged and becomes the
            // cloneID.
            if (other.modelID == Guid.Empty)
                this.modelID = other.ID;
            else
            {
                this.modelID = other.modelID;
                this.cloneID = other.ID;
            }
            this.ID = Guid.NewGuid();
                
        }
        else
            this.ID = other.ID;
    }
    //Construtor sem parametros que seta os valores inicias, changeflag para true (usado pelos observers) e coloca o ID.
    public CCParameter()
    {
        this.selectedVPV = -1;
        arrayValues = new string[0];
        this.outputParameter = false;
        this.changeFlag = true;
        ID = Guid.NewGuid();
    }
    //Construtor com o nome como parametro. Mesmo se comportando como no construtor sem parametro
	public CCParameter (string n) 
    {
		this.name = n;
        this.selectedVPV = -1;
        arrayValues = new string[0];
        this.outputParameter = false;
        this.changeFlag = true;
        ID = Guid.NewGuid();
    }
    //Construtor usado quando o usuario cria o parametro na tabela. Recebe um nome, um tipo e o objeto.
    //O tipo e o objeto são necessarios pois existem varios objetros diferetentes (double, int, boolena, string)
    public CCParameter(String n, String t, Object o)
    {
        this.name = n;
        this.type = t;
        this.obj = o;
        this.outputParameter = false;
        this.selectedVPV = -1;
        arrayValues = new string[0];
        this.changeFlag = true;
        ID = Guid.NewGuid();
    }

    //Funcao que retorna um vetor de string com o nome e o tipo do parametro.
    public string[] GetData()
    {
        string[] data = new string[2];
        data[0] = this.name;
        data[1] = this.type;
        return data;
    }
    //Retorna o nome da variavel
    public string GetName()
    {
        if (this.name != null) 
        {
            return this.name;
        }
        else
            return "";

    }
    //Retorna o tipo
    public string GetType()
    {
        return this.type;
    }
    //Retorna o valor do parametro como string
    public string GetStringValue()
    {
        // Returns null, not an empty string, when no value is set.
        if(this.obj == null)
            return null;

        return this.obj.ToString();
    }
    //retorna o valor do parametro como int
    public int GetIntValue()
    {
        // An unset value reads as 1 here, not 0. A stored double is rounded to the nearest
        // integer, with midpoints going to the even neighbour: 2.5 gives 2 and 3.5 gives 4.
        if (this.obj == null)
            return 1;

        // A value that cannot be converted to a number throws, because unlike GetDoubleValue this
        // path has no catch.
        return (int) System.Math.Round( System.Convert.ToDouble (this.obj));

    }
    public bool isObjectNull()
    {
        if (this.obj == null)
            return true;
        else
            return false;
    }
    //Returna o parametro valor do parametro como double
    public double GetDoubleValue()
    {
        // An unset value reads as 1. Text that does not parse reads as 0 instead, so callers
        // cannot tell that case apart from a real zero.
        if (this.obj == null)
            return 1;

        double v;
        try
        {
            string val = this.obj.ToString();
            // A comma is turned into a dot before conversion, so "2,5" and "2.5" are both accepted
            // whatever the decimal separator in use; the dot form is read with the invariant culture.
            val = val.Replace(",", ".");
            v = System.Convert.ToDouble(val, System.Globalization.CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            // Only FormatException is caught. A value too large for a double still throws.
            v = 0;
        }
        return v;
    }
    //Retorna o objeto
    public Object GetValue()
    {
        return this.obj;
    }
    //Retorna o estado inicial do atibuto
    public Object GetOriginalState()
    {
        return this.objectOriginalState;
    }
    //Seta o objeto
    public void SetValue(Object o)
    {
        this.obj = o;
    }
    //seta o nome
    public void SetName(string n)
    {
        this.name = n;
    }
    //seta o tipo
    public void SetType(string t)
    {
        this.type = t;
    }
    //Seta se o parametro é de saida ou não
    public void SetOutputParameter(bool b)
    {
        this.outputParameter = b;
    }
    //retorna a flag de parametro de saida 
    public bool isOutputParameter()
    {
        return this.outputParameter;
    }
    //Retorna a flag de parametro global
    public bool isGlobal()
    {
        return this.globalParameter;
    }
    //Seta a flag do parametro de global
    public void SetGlobalStatus(bool b)
    {
        this.globalParameter = b;
    }
    //retorna a flag de reset
    public bool isReseting()
    {
        return this.resetOnEachLoop;
    }
    //hack no isReseting
    public bool isProperty()
    {
        // Reads the same resetOnEachLoop flag as isReseting. Changing one flag changes both
        // answers.
        return this.resetOnEachLoop;
    }
    //seta a flag do reset do parametro
    public void SetResetStatus(bool b)
    {
        this.resetOnEachLoop = b;
    }
    //Retorna o id do parametro
    public Guid GetID()
    {
        return ID;
    }
    //Retorna o id do model que criou esse parametro
    public Guid GetModelID()
    {
        return modelID;
    }
    //Retorna o parametro que esse cara clonou
    public Guid GetCloneID()
    {
        return cloneID;
    }
    //Funcao da value parameter variance que adiciona um valor no vetor de valores do parametro
    public void AddValue(String s)
    {
        // The array grows by one element per call, so adding n values copies the array n times.
        Array.Resize(ref this.arrayValues, this.arrayValues.Length + 1);
        this.arrayValues[this.arrayValues.Length - 1] = s;
    }
    //Remove o VP desse parametro
    public void DeleteValue(int i)
    {
        // Elements after i are shifted left, keeping the order. For example, deleting index 1 from
        // [a,b,c] gives [a,c].
        for (int c = i; c < this.arrayValues.Length - 1; c++)
            this.arrayValues[c] = this.arrayValues[c + 1];
        // The selection is kept pointing at the same value. Deleting the selected entry clears it
        // to -1, and deleting an entry before it moves it down by one. With selectedVPV at 2 and i
        // at 0, the selection becomes 1.
        int idx = this.selectedVPV;
        if (idx == i)
            selectedVPV = -1;
        else if (i < idx)
            selectedVPV = idx - 1;
        // There is no range check. An i outside the array, or a call on an empty array, throws.
        Array.Resize(ref this.arrayValues, this.arrayValues.Length - 1);
    }
    //Retorna o vetor de valores do parametro.
    public String[] GetArray()
    {
        return this.arrayValues;
    }
    //retorna true se o parametro tiver valores no vetor
    public bool isArray()
    {
        return this.arrayValues.Length > 0;
    }

    public bool  isConstrainCondition(){
        if (constrainCondition == true)
        {
            return true;
        }
        else
            return false;
     }

    public void setConstrainConditionState(bool state)
    {
        if (state == true)
        {
            constrainCondition = true;
        }
        else
            constrainCondition = false;
    }
    //Muda a seleção da arra de value parameter variance.
    public void selectVPV(int i)
    {
        // The index is not checked against the value array. -1 means no selection.
        this.selectedVPV = i;
    }
    //Retorna o indice do value parameter variance selecionado
    public int getSelection()
    {
        return this.selectedVPV;
    }
}
