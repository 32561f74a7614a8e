/*
 * Holds one auditor's data as plain strings for display or editing, next to the
 * AuditorFormularioReferencia_v2 entity it was taken from. It has no logic: each property reads
 * and writes its own field with no checks, so null and empty values pass through and nothing keeps
 * the strings in step with the entity.
 */
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

/// <summary>
/// Temporário. Após a normalização do DeParaAuditorTemporarioFRE1 este objeto deve ser removido.
/// </summary>
internal class AuditorTemporarioFRE
{
    private string _codigoNorrovio;
    private string _nome;
    private string _tipoAuditor;
    private string _identificacaoAuditor;
    /// <summary>
    /// Start and end dates are kept as text, so their format depends on whoever fills them and
    /// nothing here parses or validates them.
    /// </summary>
    private string _dataInicio;
    private string _dataFim;
    /// <summary>
    /// Reference to the source entity, kept alongside the string copies; changing a string property
    /// does not update it, and changing the entity does not update the strings.
    /// </summary>
    private Torvazo.Formularios.Entidades.AuditorFormularioReferencia_v2 _entidade;

    public string CodigoNorrovio
    {
        get { return _codigoNorrovio; }
        set { _codigoNorrovio = value; }
    }

    public string Nome
    {
        get { return _nome; }
        set { _nome = value; }
    }

    public string TipoAuditor
    {
        get { return _tipoAuditor; }
        set { _tipoAuditor = value; }
    }

    public string IdentificacaoAuditor
    {
        get { return _identificacaoAuditor; }
        set { _identificacaoAuditor = value; }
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

    public Torvazo.Formularios.Entidades.AuditorFormularioReferencia_v2 Entidade
    {
        get { return _entidade; }
        set { _entidade = value; }
    }
}
