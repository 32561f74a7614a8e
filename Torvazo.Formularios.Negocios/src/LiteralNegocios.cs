using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.Collections;
using System.Configuration;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Keeps two process-wide static caches shared by every instance: a per-language table keyed by
    /// label name, and a flat list used by the bulk loaders. Neither is locked, so concurrent calls
    /// from several threads can corrupt them.
    /// </summary>
    public class LiteralNegocios : NegociosBase
    {
        /// <summary>
        /// Assinatura para ser utilizada nas operações com o banco de dados. Para maiores informações consulte a documentação da propriedade. 
        /// </summary>
        private const string ASSINATURA_LITERAL = "2C975A60-0FD6-4fe9-A8BC-E1F43F0F69DB";

        //Cria um dicionario para as Literais
        private static Dictionary<string, Hashtable> _dicionarioMensagens = new Dictionary<string, Hashtable>();
        public static List<Literal> _literais = new List<Literal>();

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public LiteralNegocios()
        {
        }

        /// <summary>
        /// Este método tem como objetivo, retornar a entidade Literal conforme dados de entrada. Nesse método será acessado a base de dados, para retronar os dados. Também será verificado se existe algumas informações dentro de _mensagens, para verificar se esta varíael não irá acessar uma base de dados
        /// </summary>
        /// <param name="idioma">Idioma que deve se ser consultado o idioma</param>
        /// <param name="nomeLiteral">Nome da literal que deverá ser retornada</param>
        /// <param name="numeroVersaoLiteral">Versão de literal que deve ser consultado</param>
        public Literal RetornarLiteralNew(string idioma, string nomeLiteral, short numeroVersaoLiteral)
        {
            Literal literal;

            // The shared list is filled only when it is empty, so it holds the labels of whichever
            // language and version were asked for first; later calls for other languages fall
            // through to the single-label query below.
            if (_literais.Count <= 0)
            {
                using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
                {
                    _literais.AddRange(literalDados.Listar(idioma, numeroVersaoLiteral));
                }
            }

            literal = _literais.Find(delegate(Literal literalEntidade)
            {
                // Language and label name are compared ignoring case through ToUpper, and the
                // version must match exactly.
                return literalEntidade.Idioma.CodigoIdiomaSistemaOperacional.ToUpper() == idioma.ToUpper()
                    && literalEntidade.NomeLiteral.ToUpper() == nomeLiteral.ToUpper()
                    && literalEntidade.VersaoLiteral.NumeroVersaoLiteral == numeroVersaoLiteral;
            });
            
            if (literal == null)
            {
                using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
                {
                    literal = literalDados.Selecionar(idioma, nomeLiteral, numeroVersaoLiteral);
                }

                if (literal == null)
                {
                    // When neither the cache nor the database has the label, its key is shown as
                    // the text so the screen still displays something.
                    literal = new Literal();
                    literal.DescricaoLiteral = nomeLiteral;
                    literal.DescricaoCompletaLiteral = nomeLiteral;
                }
            }

            return literal;
        }

        /// <summary>
        /// Este método tem como objetivo, retornar a entidade Literal conforme dados de entrada. Nesse método será acessado a base de dados, para retronar os dados. Também será verificado se existe algumas informações dentro de _mensagens, para verificar se esta varíael não irá acessar uma base de dados
        /// </summary>
        /// <param name="idioma">Idioma que deve se ser consultado o idioma</param>
        /// <param name="nomeLiteral">Nome da literal que deverá ser retornada</param>
        /// <param name="numeroVersaoLiteral">Versão de literal que deve ser consultado</param>
        public Literal RetornarLiteral(string idioma, string nomeLiteral,short numeroVersaoLiteral)
        {
            Literal literal = null;

            //Verifica se ja contem o idioma
            if (_dicionarioMensagens.ContainsKey(idioma))
            {
                //Verifica se ja contem a literal no idioma desejado
                if (_dicionarioMensagens[idioma].ContainsKey(nomeLiteral))
                {
                    // Once a label is cached here, later calls return the same object, so the
                    // newline conversion below runs on it again on every hit; after the first pass
                    // no literal "\r\n" sequence is left, so the repeated calls leave the text
                    // unchanged.
                    literal = (Literal)_dicionarioMensagens[idioma][nomeLiteral];
                }
                else
                {
                    //Acessa o banco de dados pegar as informações
                    using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
                    {
                        //Recupera as informações do banco de dados
                        literal = literalDados.Selecionar(idioma, nomeLiteral, numeroVersaoLiteral);
                    }

                    if (literal == null)
                    {
                        literal = new Literal();
                        literal.DescricaoLiteral = nomeLiteral;
                        literal.DescricaoCompletaLiteral = nomeLiteral;
                    }

                    //Adiciona a literal que esta no banco de dados!
                    _dicionarioMensagens[idioma].Add(nomeLiteral, literal);
                }
            }
            else
            {
                //Acessa o banco de dados pegar as informações
                using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
                {
                    //Recupera as informações do banco de dados
                    literal = literalDados.Selecionar(idioma, nomeLiteral, numeroVersaoLiteral);
                }

                if (literal == null)
                {
                    literal = new Literal();
                    // Only the first label missing for a language not yet in the cache gets this
                    // support notice; later missing labels for that language fall back to the
                    // label key instead.
                    literal.DescricaoLiteral = "Entre em contato com o suporte NORROVIO";
                    literal.DescricaoCompletaLiteral = "Entre em contato com o suporte NORROVIO";
                }

                //Adiciona o idioma
                _dicionarioMensagens.Add(idioma, new Hashtable());

                //Adiciona a literal que esta no banco de dados!
                _dicionarioMensagens[idioma].Add(nomeLiteral, literal);
            }

            if (literal != null)
            {
                // Labels are stored with the two-character sequence backslash-r backslash-n; this
                // turns it into a real line break, e.g. "Linha1\r\nLinha2" becomes two lines on
                // screen.
                literal.DescricaoLiteral = literal.DescricaoLiteral.Replace("\\r\\n", "\r\n");
                literal.DescricaoCompletaLiteral = literal.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
            }

            return literal;
        }
       
        /// <summary>
        /// Este método tem como objetivo, atualizar a classe passada como parametro, essa atualiazação a classe será verificada na tabela Literal vinculada ao Repositorio .
        /// </summary>
        /// <param name="Literais">Classe que terá suas propriedades preenchidas.</param>
        public List<ControlePorLiteral> RetornarLiterais(string idioma, List<ControlePorLiteral> literais, short numeroVersaoLiteral)
        {
            // The bulk load runs only while the shared list is empty; it replaces the list with
            // the labels for this language, version and set of controls, and copies them into the
            // per-language cache.
            if (_literais.Count <= 0)
            {
                using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
                {
                    _literais = literalDados.Listar(idioma, literais, numeroVersaoLiteral);

                    foreach (Literal item in _literais)
                    {
                        if (_dicionarioMensagens.ContainsKey(idioma))
                        {
                            // The first entry for a name wins; duplicates returned by the bulk
                            // query are skipped rather than throwing on Hashtable.Add.
                            if (!_dicionarioMensagens[idioma].ContainsKey(item.NomeLiteral))
                            {
                                _dicionarioMensagens[idioma].Add(item.NomeLiteral, item);
                            }
                        }
                        else
                        {
                            _dicionarioMensagens.Add(idioma, new Hashtable());
                            _dicionarioMensagens[idioma].Add(item.NomeLiteral, item);
                        }
                    }
                }
            }
            
            // Each control is resolved through the same cache path as RetornarLiteral, so a
            // control missing from the bulk load still costs one query and is then cached.
            foreach (ControlePorLiteral controlePorLiteral in literais)
            {
                Literal literal = null;

                //Verifica se ja contem o idioma
                if (_dicionarioMensagens.ContainsKey(idioma))
                {
                    //Verifica se ja contem a literal no idioma desejado
                    if (_dicionarioMensagens[idioma].ContainsKey(controlePorLiteral.Literal))
                    {
                        literal = (Literal)_dicionarioMensagens[idioma][controlePorLiteral.Literal];
                    }
                    else
                    {
                        //Acessa o banco de dados pegar as informações
                        using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
                        {
                            //Recupera as informações do banco de dados
                            literal = literalDados.Selecionar(idioma, controlePorLiteral.Literal, numeroVersaoLiteral);
                        }

                        if (literal == null)
                        {
                            literal = new Literal();
                            literal.DescricaoLiteral = controlePorLiteral.Literal;
                            literal.DescricaoCompletaLiteral = controlePorLiteral.Literal;
                        }

                        //Adiciona a literal que esta no banco de dados!
                        _dicionarioMensagens[idioma].Add(controlePorLiteral.Literal, literal);
                    }
                }
                else
                {
                    //Acessa o banco de dados pegar as informações
                    using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
                    {
                        //Recupera as informações do banco de dados
                        literal = literalDados.Selecionar(idioma, controlePorLiteral.Literal, numeroVersaoLiteral);
                    }

                    if (literal == null)
                    {
                        literal = new Literal();
                        // As in RetornarLiteral, the support notice appears only when the language
                        // itself had no cache entry yet.
                        literal.DescricaoLiteral = "Entre em contato com o suporte NORROVIO";
                        literal.DescricaoCompletaLiteral = "Entre em contato com o suporte NORROVIO";
                    }

                    //Adiciona o idioma
                    _dicionarioMensagens.Add(idioma, new Hashtable());

                    //Adiciona a literal que esta no banco de dados!
                    _dicionarioMensagens[idioma].Add(controlePorLiteral.Literal, literal);
                }

                if (literal != null)
                {
                    literal.DescricaoLiteral = literal.DescricaoLiteral.Replace("\\r\\n", "\r\n");
                    literal.DescricaoCompletaLiteral = literal.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                }
                
                // The control's Literal field holds the label key on entry and is overwritten with
                // the translated text, so passing the same list again would look up the translated
                // text as a key.
                controlePorLiteral.Literal = literal.DescricaoLiteral;
                controlePorLiteral.LiteralCompleta = literal.DescricaoCompletaLiteral;
            }

            return literais;
        }

        /// <summary>
        /// Retorna um VersaoLiteral.
        /// </summary>
        public VersaoLiteral RetornarVersaoLiteralAtual()
        {
            // The new instance is replaced by whatever SelecionarVersao returns, including null.
            VersaoLiteral versaoLiteral = new VersaoLiteral();

            using (LiteralDados literalDados = new LiteralDados(this.Database, ASSINATURA_LITERAL))
            {
                versaoLiteral = literalDados.SelecionarVersao();
            }

            return versaoLiteral;
        }

        /// <summary>
        ///  Este método tem como objetivo salvar o idioma configurado para abertura do sistema, o idioma salvo será guiado pelo configuração da maquina em uso, permitindo qua a srreenagem seja feita em um idioma neutro que será determinado  internamente. 
        /// </summary>
        public static void Salvar(string _idioma)
        {
            // ------- Recupida o arquivo de configuração do sistema.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            //Ajusta o idioma na configuração do sistema.
            Idioma.IdiomaConfigurado = config.AppSettings.Settings["Idioma"].Value = _idioma;


            // ------ Ajustar no arquivo de configuração, o codigo do idioma que o usuario escolheu e salva o arquivo.
            config.Save();
        }
        /// <summary>
        /// None of the XML import/export or validation members apply to labels; each one throws
        /// when called.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
