using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;
using System;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Holds one current MembroComite inside the business object. The Atribuir and Retornar members
    /// read and write that member, and most of them open a context around the call.
    /// </summary>
    public class MembroComiteNovoGerenciador : GerenciadorBase, IMembroComiteNegocios
    {
        #region | Declarações |

        /// <summary>
        /// Negócios
        /// </summary>
        private MembroComiteNovoNegocios _membroComiteNegocios;

        #endregion

        #region | Construtor |

        /// <summary>
        /// Construtor que recebe como parâmetro o documento.
        /// </summary>
        /// <param name="documento"></param>
        public MembroComiteNovoGerenciador(Documento documento)
        {
            // A null documento is passed through as it is. Whether that is allowed is decided by
            // the business constructor.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios = new MembroComiteNovoNegocios(documento);
            }
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public MembroComiteNovoGerenciador()
        {
            // Unlike every other member, this constructor opens no context, so the business
            // default constructor runs without one.
            _membroComiteNegocios = new MembroComiteNovoNegocios();
        }

        #endregion

        #region | Métodos |

        /// <summary>
        /// Atribuir CPF da Entidade Membro do Comite
        /// </summary>
        /// <param name="cpf"></param>
        public void AtribuirCpf(string cpf)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The CPF arrives as raw text. Formatting and check-digit rules, if any, belong to
                // the business layer.
                _membroComiteNegocios.AtribuirCpf(cpf);
            }
        }

        public string RetornarCpf()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarCpf();
            }
        }
        
        /// <summary>
        /// Atribuir a Data de Eleição da Entidade Membro do Comite
        /// </summary>
        /// <param name="dataEleicao"></param>
        public void AtribuirDataEleicao(string dataEleicao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Dates are passed as strings. RetornarDataEleicaoDt gives the parsed DateTime
                // form of the same value.
                _membroComiteNegocios.AtribuirDataEleicao(dataEleicao);
            }
        }
        
        /// <summary>
        /// Atribui a data de posse do membro do comite
        /// </summary>
        /// <param name="dataPosse"></param>
        public void AtribuirDataPosse(string dataPosse)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Passed as a string, the same way as the election date. RetornarDataPosseDt
                // returns the DateTime form.
                _membroComiteNegocios.AtribuirDataPosse(dataPosse);
            }
        }

        /// <summary>
        /// Atribui a descrição do cargo do emissor caso o cargo seja outros
        /// </summary>
        /// <param name="descricaoOutroCargo"></param>
        public void AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(string descricaoOutroCargo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The text only matters when the selected office is the "other" option, according
                // to the summary above.
                _membroComiteNegocios.AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(descricaoOutroCargo);
            }
        }
        
        /// <summary>
        /// Atribui a descrição da experiencia profissional
        /// </summary>
        /// <param name="descricao"></param>
        public void AtribuirDescricaoExperienciaProfissional(string descricao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirDescricaoExperienciaProfissional(descricao);
            }
        }
        
        /// <summary>
        /// Atribuir DescricaoOutroComite da Entidade Membro do Comite
        /// </summary>
        /// <param name="descricaoOutroComite"></param>
        public void AtribuirDescricaoOutroComite(string descricaoOutroComite)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirDescricaoOutroComite(descricaoOutroComite);
            }
        }
        
        /// <summary>
        /// Atribuir Documento da Entidade Membro do Comite
        /// </summary>
        /// <param name="doc"></param>
        public void AtribuirDocumento(Documento doc)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirDocumento(doc);
            }
        }

        /// <summary>
        /// Atribuir Idade da Entidade Membro do Comite
        /// </summary>
        /// <param name="idade"></param>
        public void AtribuirIdade(string idade)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
               // Age arrives as text, while RetornarIdade returns an int, so the conversion
               // happens in the business layer.
               _membroComiteNegocios.AtribuirIdade(idade);
            }
        }

        /// <summary>
        /// Atribuir Nome da Entidade Membro do Comite
        /// </summary>
        /// <param name="nome"></param>
        public void AtribuirNome(string nome)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirNome(nome);
            }
        }

        /// <summary>
        /// Atribuir PessoaMembro da Entidade Membro do Comite
        /// </summary>
        /// <param name="pessoa"></param>
        public void AtribuirPessoaMembro(Pessoa pessoa)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirPessoaMembro(pessoa);
            }
        }

        /// <summary>
        /// Atribuir Prazo de Mandato da Entidade Membro do Comite
        /// </summary>
        /// <param name="prazoMandato"></param>
        public void AtribuirPrazoMandato(string prazoMandato)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The term is taken as a string and read back by RetonarPrazoMandato, which keeps
                // its misspelled name.
                _membroComiteNegocios.AtribuirPrazoMandato(prazoMandato);
            }
        }

        /// <summary>
        /// Atribuir Profissão da Entidade Membro do Comite
        /// </summary>
        /// <param name="profissao"></param>
        public void AtribuirProfissao(string profissao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirProfissao(profissao);
            }
        }

        /// <summary>
        /// Atribuir Tipo do Cargo da Entidade Membro do Comite
        /// </summary>
        /// <param name="tipoCargo"></param>
        public void AtribuirTipoCargo(int tipoCargo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // A domain code. ListarCargoOcupado supplies the valid codes.
                _membroComiteNegocios.AtribuirTipoCargo(tipoCargo);
            }
        }

        /// <summary>
        /// Atribuir Tipo do Cargo da Entidade Membro do Comite pela Descrição
        /// </summary>
        /// <param name="descricaoCargo"></param>
        public void AtribuirDescricaoOutroCargoOcupado(string descricaoCargo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Despite the summary, this sets the free-text description of the other office,
                // not the office code.
                _membroComiteNegocios.AtribuirDescricaoOutroCargoOcupado(descricaoCargo);
            }
        }

        /// <summary>
        /// Atribuir Tipo do Membro do Comite
        /// </summary>
        /// <param name="tipoComite"></param>
        public void AtribuirTipoComite(int tipoComite)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // A domain code. ListarTipoComite supplies the valid codes.
                _membroComiteNegocios.AtribuirTipoComite(tipoComite);
            }
        }

        /// <summary>
        /// Atribuir Tipo de Auditoria do Membro do Comite
        /// </summary>
        /// <param name="codTipoAuditoria"></param>
        public void AtribuirTipoAuditoria(int codTipoAuditoria)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // A domain code. ListarTipoAuditoria supplies the valid codes.
                _membroComiteNegocios.AtribuirTipoAuditoria(codTipoAuditoria);
            }
        }

        /// <summary>
        /// Atualizar Membro do comite
        /// </summary>
        /// <param name="comite"></param>
        /// <param name="comiteAnterior"></param>
        public void Atualizar(MembroComite comite, MembroComite comiteAnterior)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The previous state is passed alongside the new one, so the business layer can
                // tell what changed.
                _membroComiteNegocios.Atualizar(comite, comiteAnterior);
            }
        }

        /// <summary>
        /// Atribui true caso seja o carregamento inicial da tela
        /// </summary>
        public bool CarregamentoInicial
        {
            // Even plain flag access opens and disposes a context on every get and set.
            get 
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    return _membroComiteNegocios.CarregamentoInicial;
                }
            }
            set 
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    _membroComiteNegocios.CarregamentoInicial = value;
                }        
            }
        }

        /// <summary>
        /// Copiar Entidade Membro do Comite
        /// </summary>
        /// <param name="comite"></param>
        public void CopiarEntidade(MembroComite comite)
        {
            // Copies into the business object's current member, so later Atribuir calls change the
            // copy and not the argument.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.CopiarEntidade(comite); 
            }
        }

        /// <summary>
        /// Atribui true caso a tela tenha sido alterada
        /// </summary>
        public bool HouveAlteracao
        {
            get 
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    return _membroComiteNegocios.HouveAlteracao;
                }
            }
            // The public setter lets the screen clear the flag after saving or discarding changes.
            set 
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    _membroComiteNegocios.HouveAlteracao = value;
                }
            }
        }

        /// <summary>
        /// Lista de Membros do comite
        /// </summary>
        public List<MembroComite> ListaMembrosComite
        {
            // Returns the business object's list itself. Changes made by the caller affect the
            // data that will be saved.
            get
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    return _membroComiteNegocios.ListaMembrosComite;
                }
            }
            // Replacing the list also replaces the data that Salvar() will later write.
            set
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    _membroComiteNegocios.ListaMembrosComite = value;

                }
            }
        }

        /// <summary>
        /// Listar membros de comitê.
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        public IList<MembroComite> Listar(long numero)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // numero is a long document number, unlike the int used by Selecionar.
                return _membroComiteNegocios.Listar(numero);
            }
        }

        /// <summary>
        /// Lista o cargo ocupado
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarCargoOcupado()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.ListarCargoOcupado();
            }
        }

        /// <summary>
        /// Listar Condenação.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarCondenacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // This overload carries no flag. The other overload passes a boolean to the
                // business layer.
                return _membroComiteNegocios.ListarCondenacao();
            }
        }

        /// <summary>
        /// Listar Condenação.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarCondenacao(bool Cadastral)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Cadastral is passed on as given. It changes which convictions are listed.
                return _membroComiteNegocios.ListarCondenacao(Cadastral);
            }
        }

        /// <summary>
        /// Listar Tipos de Auditoria.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarTipoAuditoria()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.ListarTipoAuditoria();
            }
        }

        /// <summary>
        /// Listar Tipos de Comitê.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarTipoComite()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.ListarTipoComite();
            }
        }

        /// <summary>
        /// Criar um novo membro comite.
        /// </summary>
        public void NovoMembroComite()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Starts a blank current member. Values assigned earlier to the previous member
                // are no longer the ones edited.
                _membroComiteNegocios.NovoMembroComite();
            }
        }

        /// <summary>
        /// Retorna o arazo do mandato.
        /// </summary>
        /// <returns></returns>
        public string RetonarPrazoMandato()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetonarPrazoMandato();
            }
        }

        /// <summary>
        /// Retonar a data de eleição.
        /// </summary>
        /// <returns></returns>
        public string RetornarDataEleicao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDataEleicao();
            }
        }

        public DateTime RetornarDataEleicaoDt()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The conversion of the stored text into a DateTime is done by the business layer,
                // including what happens with empty text.
                return _membroComiteNegocios.RetornarDataEleicaoDt();
            }
        }

        public string RetornarDataPosse()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDataPosse();
            }
        }

        public DateTime RetornarDataPosseDt()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // DateTime form of RetornarDataPosse.
                return _membroComiteNegocios.RetornarDataPosseDt();
            }
        }

        /// <summary>
        /// Retorna a descrição do cargo ocupado.
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor();
            }
        }

        /// <summary>
        /// Retorna a descrição da experiencia profissional
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoExperienciaProfissional()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDescricaoExperienciaProfissional();
            }
        }

        /// <summary>
        /// Retorna a descrição do outro cargo.
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoOutroCargoOcupado()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDescricaoOutroCargoOcupado();
            }
        }

        /// <summary>
        /// Retorna a descrição do outro comitê
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoOutroComite()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDescricaoOutroComite();
            }
        }

        /// <summary>
        /// Retorna a descrição da profissão.
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoProfissao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDescricaoProfissao();
            }
        }

        /// <summary>
        /// Retornar a idade.
        /// </summary>
        /// <returns></returns>
        public int RetornarIdade()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Integer form of the age. RetornarIdadeStr returns the text form.
                return _membroComiteNegocios.RetornarIdade();
            }
        }

        /// <summary>
        /// Retornar a idade.
        /// </summary>
        /// <returns></returns>
        public string RetornarIdadeStr()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarIdadeStr();
            }
        }
        
        /// <summary>
        /// Retornar a pessoa membro do comitê.
        /// </summary>
        /// <returns></returns>
        public Pessoa RetornarPessoaMembro()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarPessoaMembro();
            }
        }

        /// <summary>
        /// Retornar o tipo do cargo ocupado.
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoCargo() 
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarTipoCargo();
            }
        }

        /// <summary>
        /// Retorna o tipo do comitê.
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoComite() 
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarTipoComite();
            }
        }

        /// <summary>
        /// Retorna o tipo de auditoria.
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoAuditoria()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarTipoAuditoria();
            }
        }

        /// <summary>
        /// Retornar condenações.
        /// </summary>
        /// <returns></returns>
        public List<Condenacao> RetornarCondenacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Returns the convictions of the current member. AtribuirCondenacao and
                // AtribuirListaCondenacao add to or replace it.
                return _membroComiteNegocios.RetornarCondenacao();
            }
        }

        public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Looks up people of the given type for selection as committee members.
                return _membroComiteNegocios.ListarPessoas(tipoPessoa);
            }
        }

        /// <summary>
        /// Salvar por list os membros de comite
        /// </summary>
        /// <param name="lstComite"></param>
        /// <param name="numeroDocumento"></param>
        public void Salvar(List<MembroComite> lstComite, long numeroDocumento)
        {
            // No transaction is opened here, unlike the other managers' saves. Each write done by
            // the business layer stands on its own.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.Salvar(lstComite, numeroDocumento);
            }
        }

        /// <summary>
        /// Salvar o membro de comite
        /// </summary>
        /// <param name="comite"></param>
        public void Salvar(MembroComite comite)
        {
            // Saves a single given member. It does not use the business object's current member.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.Salvar(comite);
            }
        }

        /// <summary>
        /// Salvar membro de comite
        /// </summary> 
        public void Salvar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Saves the business object's current state, with no transaction wrapper.
                _membroComiteNegocios.Salvar();
            }
        }

        /// <summary>
        /// Selecionar um membro de comite dado um numero de sequência.
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        public MembroComite Selecionar(int numero)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // numero is an int sequence within the member list, not the long document number.
                return _membroComiteNegocios.Selecionar(numero);
            }           
        }

        /// <summary>
        /// Selecionar um dominio dado um valor inteiro e um tipo.
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="tipoDominio"></param>
        /// <returns></returns>
        public string SelecionarDescricao(int codigo, TipoDominio tipoDominio)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.SelecionarDescricao(codigo, tipoDominio);
            }
        }

        /// <summary>
        /// Selecionar Membro Comite por indice da grid.
        /// </summary>
        /// <param name="index"></param>
        public void SelecionarMembroComite(int index)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The index comes from the grid row. It makes that member current for the
                // following Atribuir and Retornar calls.
                _membroComiteNegocios.SelecionarMembroComite(index);
            }
        }

        /// <summary>
        /// Setar tags da tela
        /// </summary>
        /// <param name="tagsControles"></param>
        public void SetTags(TagsControlesMembroComite tagsControles)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Hands the screen's control tags to the business layer, which uses them to tie
                // validation messages to fields.
                _membroComiteNegocios.SetTags(tagsControles);
            }
        }

        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar Xml com validação do Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// ImportarXmlQuadroITRDFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws a plain Exception, not NotSupportedException as the other manager
            // does. Callers catching by type must handle both.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificar Erros
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // An empty list means the committee data has no errors.
                return _membroComiteNegocios.VerificarErros();
            }
        }

        /// <summary>
        /// Atribui a data de nascimento
        /// </summary>
        /// <param name="dataNascimento"></param>
        public void AtribuirDataNascimento(string dataNascimento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirDataNascimento(dataNascimento);
            }
        }

        /// <summary>
        /// retorna a data de nascimento
        /// </summary>
        /// <returns></returns>
        public string RetornarDataNascimento()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDataNascimento();
            }
        }

        /// <summary>
        /// Atribui o número de mandatos
        /// </summary>
        /// <param name="numeroMandatos"></param>
        public void AtribuirNumeroMandatos(string numeroMandatos)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios.AtribuirNumeroMandatos(numeroMandatos);
            }
        }

        /// <summary>
        /// retorna o número de mandatos
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroMandatos()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarNumeroMandatos();
            }
        }

        /// <summary>
        /// Retorna o comitê
        /// </summary>
        /// <returns></returns>
        public MembroComite RetornarComite()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarComite();
            }
        }

        /// <summary>
        /// Atribui o percentual de participação em reuniões
        /// </summary>
        /// <param name="percentualParticipacaoReunioes"></param>
        public void AtribuirPercentualPartReunioes(string percentualParticipacaoReunioes)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The percentage arrives as text and comes back from
                // RetornarPercentualPartReunioes as a decimal.
                _membroComiteNegocios.AtribuirPercentualPartReunioes(percentualParticipacaoReunioes);
            }
        }

        /// <summary>
        /// Retorna o percentual de participação em reuniões
        /// </summary>
        /// <returns></returns>
        public decimal RetornarPercentualPartReunioes()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarPercentualPartReunioes();
            }
        }

        public DateTime RetornarDataNascimentoDt()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _membroComiteNegocios.RetornarDataNascimentoDt();
            }
        }

        public void AtribuirCondenacao(string descricao, int opcCondenacao, string descTipoCondenacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // opcCondenacao is the chosen option code. Both descriptions are passed alongside
                // it without any check.
                _membroComiteNegocios.AtribuirCondenacao(descricao, opcCondenacao, descTipoCondenacao);
            }
        }

        public void AtribuirListaCondenacao(List<Condenacao> _lstCondenacoes)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The second argument is always false here, so the list is never assigned with the
                // alternative behaviour the business layer offers.
                _membroComiteNegocios.AtribuirListaCondenacao(_lstCondenacoes, false);
            }
        }

        public string RetonarExperienciaProfissional(Int64 _numSeqDocumento, int _numIdtMembCmte)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Reads the experience of a given member of a given document directly, independent
                // of the current member. The method name keeps its misspelling.
                return _membroComiteNegocios.RetornarExperienciaProfissional(_numSeqDocumento, _numIdtMembCmte);
            }
        }
        #endregion
    }
}
