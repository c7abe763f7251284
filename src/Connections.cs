using System;
//Classe utilizada para modelar as conexões entre o Value Parameter Variance do DesignSpace(Caixinha verde) e a coneção(Caixinha laranja que conecta componentes)
//Guarda o id da conexão que foi cadastrada.

[Serializable]
public class Connections
{
    /// <summary>
    /// This ID identifies the connection itself. LocalVP and TargetVP are the IDs of the two value
    /// variants it links.
    /// </summary>
    private Guid ID;
    private Guid LocalVP;
    private Guid TargetVP;

    /// <summary>
    /// A copied connection always gets a new ID of its own while keeping both endpoints.
    /// </summary>
    public Connections(Connections other)
    {
        this.ID = Guid.NewGuid();
        this.LocalVP = other.LocalVP;
        this.TargetVP = other.TargetVP;
    }
    //Construtor que recebe a identificação do VPV do DesignSpace e do VPV da caixinha que guarda os parametros
    public Connections( Guid LVP, Guid TVP ) 
    {
		this.ID = Guid.NewGuid();
        this.LocalVP = LVP;
        this.TargetVP = TVP;
    }
    //Construtor sem parametros que cria um guid novo pra conexão
    public Connections()
    {
        this.ID = Guid.NewGuid();
    }
    //Seta  uma conexão
    public void SetConnection(Guid LVP, Guid TVP)
    {
        this.LocalVP = LVP;
        this.TargetVP = TVP;
    }
    //ChangeLocalVP seta LocalVP, como sendo o guid do VPV da caixinha passada como parametro
    public void ChangeLocalVP(Guid LVP)
    {
        this.LocalVP = LVP;
    }
    //ChangeTargetVP seta TargetVP, como sendo o guid do VPV da caixinha conexão.
    public void ChangeTargetVP(Guid TVP)
    {
		this.TargetVP = TVP;
		
    }
    //Retorna o guid da caixinha localVP 
    public Guid GetLocalVP()
    {
        return this.LocalVP;
    }
    //Retorna o guid da caixinha da conexão
    public Guid GetTargetVP()
    {
        return this.TargetVP;
    }
    //Retorna o guid da conexão
    public Guid GetID()
    {
        return ID;
    }



}
