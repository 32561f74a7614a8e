using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Thin layer over RemuneracaoOrgaosNovoNegocios. Almost every member wraps the business call
    /// in a GerenciadorBD using block, so a database context exists for that call and is disposed
    /// as soon as it returns or throws.
    /// </summary>
    public class RemuneracaoOrgaosNovoGerenciador
    {
        /// <summary>
        /// _remNegocios
        /// </summary>
        private RemuneracaoOrgaosNovoNegocios _remNegocios;

        /// <summary>
        /// Construtor do gerenciador
        /// </summary>
        public RemuneracaoOrgaosNovoGerenciador()
        {
            // The context lives only while the business object is built. Whatever the business
            // constructor loads has to be read inside this block.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios = new RemuneracaoOrgaosNovoNegocios();
            }
        }

        /// <summary>
        /// Construtor do gerenciador que recebe apenas o numero do docm
        /// </summary>
        public RemuneracaoOrgaosNovoGerenciador(Int64 numeroSequencialDocumento)
        {
            // Same pattern as the default constructor. The document number goes straight to the
            // business layer without any range check here.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios = new RemuneracaoOrgaosNovoNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Construtor do gerenciador que recebe apenas o documento
        /// </summary>
        public RemuneracaoOrgaosNovoGerenciador(Documento documento)
        {
            // A null documento throws NullReferenceException while the property is read, so no
            // business object is created. Only NumeroSequencialDocumento is passed on, not the
            // Documento instance.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios = new RemuneracaoOrgaosNovoNegocios(documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Remove um determinado item da lista
        /// </summary>
        public void ExcluirDaLista(int index)
        {
            // The index is handed on unchecked. An out-of-range value is handled, or thrown, by
            // the business layer.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.ExcluirDaLista(index);
            }
        }

        /// <summary>
        /// Adiciona item na lista na posicao definida pelo parametro indice
        /// </summary>
        /// <param name="rem"></param>
        /// <param name="indice"></param>
        public void AdicionarLista(RemuneracaoOrgaoDiretoria rem, int indice)
        {
            // Inserts at the given position rather than appending. The allowed range of indice is
            // decided by the business layer.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AdicionarLista(rem, indice);
            }
        }

        /// <summary>
        /// Informa para o negocio que houve alteracao para gerar log
        /// </summary>
        public void SinalarAlteracao()
        {
            // No context is opened here, so the business call must not need the database. It marks
            // the data as changed so a log is produced.
            this._remNegocios.SinalarAlteracao();
        }

        /// <summary>
        /// Recupera a escala da moeda
        /// </summary>
        /// <returns></returns>
        public string RecuperarEscalaMoeda()
        {
            // The string is produced while the context is open. Callers receive it after the
            // context has been disposed.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RecuperarEscalaMoeda();
            }
        }

        /// <summary>
        /// Indica se houve alteracao nas informacoes das Remuneracoes
        /// </summary>
        public Boolean HouveAlteracao
        {
            // Read-only here. Nothing in this class ever resets the flag.
            get { return this._remNegocios.HouveAlteracao; }
        }

        /// <summary>
        /// Seta se esta na inicializacao da tela para evitar alteracao desnessaria
        /// </summary>
        public bool CarregamentoInicial
        {
            // Write-only. Setting it during screen load stops the initial filling of fields from
            // counting as a user change.
            set { _remNegocios.CarregamentoInicial = value; }

        }

        /// <summary>
        /// Salva as informações das Remuneracoes
        /// </summary>
        public void Salvar()
        {
            // The context is opened before the transaction scope, so the scope is disposed first
            // and the context second.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Required joins an ambient transaction if one exists, otherwise it starts a new
                // one. When nested, the save is only committed if the outer scope also completes.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    this._remNegocios.Salvar();
                    // Complete is reached only if Salvar returns normally. If it throws, the scope
                    // is disposed without completing and the writes roll back.
                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Unlike AdicionarLista, no context is opened and no position is given. It needs no
        /// database access at the point of the call.
        /// </summary>
        public void AdicionarList(List<RemuneracaoOrgaoDiretoria> remOrgao)
        {
            _remNegocios.AdicionarList(remOrgao);
        }

        /// <summary>
        /// Seta o identificano
        /// </summary>
        /// <param name="value"></param>
        public void AtribuirNumeroSequencial(long value)
        {
            // The sequence number is stored in the entity held by the business object. It is not
            // written to the database until Salvar runs.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirNumeroSequencial(value);
            }
        }

        /// <summary>
        /// Retorna o numero sequencial na entidade
        /// </summary>
        /// <returns></returns>
        public long RetornarNumeroSequencial()
        {
            // Returns the value held in the entity, which may differ from the stored record until
            // the next Salvar.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarNumeroSequencial();
            }
        }

        /// <summary>
        /// Seta o codigo do Orgao de administração
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirCodigoAdministracao(string valor)
        {
            // Values arrive as strings straight from the screen. Any parsing or validation happens
            // in the business layer.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirCodigoAdministracao(valor);
            }
        }

        /// <summary>
        /// Retorna o Codigo do administracao
        /// </summary>
        /// <returns></returns>
        public string RetornarCodigoOrgaoAdministracao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarCodigoOrgaoAdministracao();
            }
        }

        /// <summary>
        /// seta o valor de quantidade de membros do orgão
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirQuantidadeMembroOrgao(string valor)
        {
            // The count is passed as text, so empty or non-numeric input reaches the business
            // layer unchanged.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirQuantidadeMembroOrgao(valor);
            }
        }

        /// <summary>
        /// Retorna o valor da quantidade
        /// </summary>
        /// <returns></returns>
        public string RetornarQuantidadeMembroOrgao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarQuantidadeMembroOrgao();
            }
        }

        /// <summary>
        /// Seta o valor da maior remuneração
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirValorMaiorRemuneracao(string valor)
        {
            // Monetary values are passed as text. RecuperarEscalaMoeda supplies the scale in which
            // they are shown.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirValorMaiorRemuneracao(valor);
            }
        }

        /// <summary>
        /// Retorna o valor da maior remuneracao
        /// </summary>
        /// <returns></returns>
        public string RetornarValorMaiorRemuneracao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarValorMaiorRemuneracao();
            }
        }

        /// <summary>
        /// Returns text for display, matching the string taken by AtribuirValorMenorRemuneracao.
        /// </summary>
        public string RetornarValorMenorRemuneracao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarValorMenorRemuneracao();
            }
        }

        /// <summary>
        /// Returns text for display, matching the string taken by AtribuirValorMediaRemuneracao.
        /// </summary>
        public string RetornarValorMediaRemuneracao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarValorMediaRemuneracao();
            }
        }

        /// <summary>
        /// Seta o valor da menor remuneração
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirValorMenorRemuneracao(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirValorMenorRemuneracao(valor);
            }
        }

        /// <summary>
        /// Seta o valor da media salaria
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirValorMediaRemuneracao(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirValorMediaRemuneracao(valor);
            }
        }

        /// <summary>
        /// Seta o numero do exercicio social
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirNumeroExercicioSocial(int valor)
        {
            // The year is the only numeric setter here. All other remuneration values are strings.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirNumeroExercicioSocial(valor);
            }
        }

        /// <summary>
        /// Retorna o numero do exercicio social
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroExercicioSocial()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarNumeroExercicioSocial();
            }
        }

        /// <summary>
        /// Seta a descrição da remuneração
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirDescricaoRemuneracaoOrgao(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirDescricaoRemuneracaoOrgao(valor);
            }
        }

        /// <summary>
        /// Retorna a descrição da remuneração
        /// </summary>
        public string RetornarDescricaoRemuneracaoOrgao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.RetornarDescricaoRemuneracaoOrgao();
            }
        }

        /// <summary>
        /// Seta a quantidade de membros remunerados
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirQtdMembrosRemuneradosOrgao(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.AtribuirQtdMembrosRemuneradosOrgao(valor);
            }
        }

        /// <summary>
        /// Retorna a quantidade de membros remunerados
        /// </summary>
        /// <returns></returns>
        public string RetornarQtdMembrosRemuneradosOrgao()
        {
            // No context is opened, unlike the matching setter AtribuirQtdMembrosRemuneradosOrgao.
            return this._remNegocios.RetornarQtdMembrosRemuneradosOrgao();
        }

        /// <summary>
        /// Carrega a lista de Tipo de Orgão de administração
        /// </summary>
        /// <returns>BindList</returns>
        public BindingList<DetalheDominio> ListarTipoOrgaoAdministracao()
        {
            // The BindingList is built while the context is open and handed to the screen for data
            // binding after the context is disposed.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.ListarTipoOrgaoAdministracao();
            }
        }

        /// <summary>
        /// Retorna uma lista de orgaos
        /// </summary>
        /// <returns></returns>
        public IList<RemuneracaoOrgaoDiretoria> ListarRemuneracoes()
        {
            // Returns the in-memory list of entries. Changes made through AdicionarLista and
            // ExcluirDaLista are visible here before any save.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.ListarRemuneracoes();
            }
        }

        /// <summary>
        /// Retorna a lista de exercicios sociais do ITR
        /// </summary>
        /// <returns></returns>
        public BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.ListarDatasExerciciosSociais();
            }
        }

        /// <summary>
        /// Importa a informações dos xmls
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // parametros is passed through untouched. Its meaning depends on the business layer.
            // The object returned is not inspected here.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Validar o quadro alem do Sequencial do Documento
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocumento)
        {
            // Unlike ImportarXml, this also takes the document number, so the imported section can
            // be validated against that document.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Exporta a informações geradas no formulário para gerar o xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public void ExportarXml(string caminhoArquivo)
        {
            // Only writes the XML file from the data in memory. No transaction is opened because
            // nothing is saved.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remNegocios.ExportarXml(caminhoArquivo);
            }
        }
    }
}
