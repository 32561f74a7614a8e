/*
 * Holds one technical responsible's name, identification and period as plain strings, next to the
 * ResponsavelTecnicoFRE entity they came from. Its properties are plain field accessors with no
 * validation, and the strings and the entity are not kept in sync.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

/// <summary>
/// Temporário. Após a normalização do DeParaRespTecnicoTemporarioFRE1 este objeto deve ser removido.
/// </summary>
internal class RespTecnicoTemporarioFRE
{
    private string _nomeResponsavel;
    private string _identificacaoResponsavel;
    /// <summary>
    /// Dates are stored as text with no parsing, so their format is up to the code that fills them.
    /// </summary>
    private string _dataInicio;
    private string _dataFim;
    /// <summary>
    /// Source entity reference; editing the string properties does not update it.
    /// </summary>
    private Torvazo.Formularios.Entidades.ResponsavelTecnicoFRE _entidade;

    public string NomeResponsavel
    {
        get { return _nomeResponsavel; }
        set { _nomeResponsavel = value; }
    }
    public string IdentificacaoResponsavel
    {
        get { return _identificacaoResponsavel; }
        set { _identificacaoResponsavel = value; }
    }
    public string DataInicio
    {
        get { return _dataInicio; }
        set { _dataInicio = value; }
    }
    public string DataFim
    {
        get { return _dataFim; }
        set { _dataFim = value; }
    }
    public Torvazo.Formularios.Entidades.ResponsavelTecnicoFRE Entidade
    {
        get { return _entidade; }
        set { _entidade = value; }
    }
}
