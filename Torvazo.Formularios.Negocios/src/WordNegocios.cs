/*
 * Checks that a form document has its required attached files and turns each gap into a Validador
 * error. Both constructors fix the document and its sequence number: one loads the Documento
 * through DocumentoDados, the other takes it as given. VerificarErrosWord either scans every group
 * the data layer lists for the document type or checks one given group. It queries
 * AnexoDocumentoDados for attachments and, on a gap, resolves the group and subgroup names plus a
 * line number to build a DOCUMENTO_OBRIGATORIO error. Four of the INegociosBase overrides throw,
 * and one returns null.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using System;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Negocios
{
    public class WordNegocios : NegociosBase
    {
        /// <summary>
        /// Each signature string is passed, together with Database, to the data object of the
        /// matching kind: group-field, document and attachment.
        /// </summary>
        private const string ASSINATURA_GRUPO_QUADRO_CAMPO = "0F5E9763-4FAA-4430-A5FF-5B404B980068";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_ANEXO = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";

        /// <summary>
        /// Both fields are set only in the constructors; the check methods read the document code
        /// and number through _documento.
        /// </summary>
        private long _numeroSequencialDocumento;
        private Documento _documento;

        /// <summary>
        /// The DocumentoDados instance is disposed as soon as Selecionar returns, and _documento
        /// keeps whatever that call gave back.
        /// </summary>
        public WordNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            using (DocumentoDados documentoDados = new DocumentoDados(Database,ASSINATURA_DOCUMENTO))
            {
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Reads the sequence number from the given document, so passing null throws
        /// NullReferenceException here.
        /// </summary>
        public WordNegocios(Documento documento)
        {
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            _documento = documento;
        }


        /// <summary>
        /// Left-pads with zeros and keeps the last three characters: "7" becomes "0007" and then
        /// "007", while "1234" becomes "0001234" and then "234", so longer values are cut from the
        /// left; a null s gives "000".
        /// </summary>
        private string AjustarCampoChave(string s)
        {
            s = "000" + s;
            s = s.Substring(s.Length - 3, 3);
            return s;
        }


        #region INegociosBase

        Dictionary<string,Dictionary<int,TipodeExcecao>> verificacaoErroNivel02;
        /// <summary>
        /// Throws a plain Exception on every call, as do ImportarXml, ImportarXmlQuadro and
        /// VerificarErros below; the attachment checks live in VerificarErrosWord.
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

        /// <summary>
        /// Unlike the sibling overrides, returns null instead of throwing.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            return null;
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");

        }

        /// <summary>
        /// Reports one error for each listed group that has no attachment rows at all; it does not
        /// look inside the files, which only the overload taking a group does. The three helpers
        /// are disposed in reverse order of creation when the method ends.
        /// </summary>
        public List<Validador> VerificarErrosWord()
        {
            List<Validador> listaErros = new List<Validador>();
            List<GrupoQuadroCampo> listaWords = new List<GrupoQuadroCampo>();
            string numeroLinha = string.Empty;
            string nomeSubGrupo = string.Empty;
            string nomeGrupo = string.Empty;
            GrupoQuadroCampoNegocios gqcn = null;

            using (ArvoreGrupoQuadroCampoSubCampoNegocios argqc = new ArvoreGrupoQuadroCampoSubCampoNegocios())
            {
                using (GrupoQuadroCampoDados gqcDados = new GrupoQuadroCampoDados(Database,ASSINATURA_GRUPO_QUADRO_CAMPO))
                {
                    using (AnexoDocumentoDados andd = new AnexoDocumentoDados(Database,ASSINATURA_ANEXO))
                    {
                        // The string "1" is passed to the data layer as given, as it is in every
                        // name lookup below.
                        listaWords.AddRange(gqcDados.ListaWordsVerificar(_documento.CodigoTipoDocumento, "1"));

                        foreach (GrupoQuadroCampo gqcWord in listaWords)
                        {
                            // Attachments are looked up by document, then
                            // CodigoSubGrupoQuadroCampo, then CodigoGrupoQuadroCampo, the same
                            // order the other overload uses when the subgroup code is not zero.
                            if (andd.Listar(_documento.NumeroSequencialDocumento, gqcWord.CodigoSubGrupoQuadroCampo, gqcWord.CodigoGrupoQuadroCampo).Count <= 0)
                            {

                                // The group name is looked up with the subgroup code and the type
                                // code minus one, so type "3" becomes "2"; int.Parse throws
                                // FormatException if the type code is not a number.
                                nomeGrupo = gqcDados.SelecionarNomeGrupoNaLiteral(
                                    _documento.CodigoTipoDocumento,
                                    gqcWord.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                    gqcWord.CodigoSubGrupoQuadroCampo,
                                    Convert.ToString(int.Parse(gqcWord.CodigoTipoGrupoQuadroCampo) - 1),
                                    "1");

                                // The subgroup name uses the group code and the unchanged type
                                // code; the message shows the two names as "group -> subgroup".
                                nomeSubGrupo = gqcDados.SelecionarNomeGrupoNaLiteral(
                                    _documento.CodigoTipoDocumento,
                                    gqcWord.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                    gqcWord.CodigoGrupoQuadroCampo,
                                    gqcWord.CodigoTipoGrupoQuadroCampo,
                                    "1");

                                numeroLinha = argqc.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, gqcWord);
                                // Drops the last character of the returned text, so a
                                // six-character string keeps its first five; an empty string makes
                                // Substring throw ArgumentOutOfRangeException, and null throws
                                // NullReferenceException.
                                numeroLinha = numeroLinha.Substring(0, numeroLinha.Length - 1);
                                // A new GrupoQuadroCampoNegocios is built for each reported group
                                // from the trimmed line and the document number, to supply the
                                // exception text for the obligation check.
                                gqcn = new GrupoQuadroCampoNegocios(numeroLinha, _documento.NumeroSequencialDocumento);

                                listaErros.Add(new Validador("DOCUMENTO_OBRIGATORIO",
                                    gqcn.RetornaExcecao(numeroLinha.ToString(), TipoVerificacaoErro.Obrigatoriedade),
                                    nomeGrupo + " -> " + nomeSubGrupo,
                                    numeroLinha.ToString()));
                            }
                        }
                    }
                }
            }

            return listaErros;
        }

        /// <summary>
        /// Checks one group. If there are no attachment rows, it adds one error; otherwise each
        /// attachment judged empty adds its own error, so several empty attachments give several
        /// identical entries.
        /// </summary>
        public List<Validador> VerificarErrosWord(GrupoQuadroCampo grupo)
        {
            List<Validador> listaErros = new List<Validador>();
            List<GrupoQuadroCampo> listaWords = new List<GrupoQuadroCampo>();
            string numeroLinha = string.Empty;
            string nomeSubGrupo = string.Empty;
            string nomeGrupo = string.Empty;
            GrupoQuadroCampoNegocios gqcn = null;

            using (ArvoreGrupoQuadroCampoSubCampoNegocios argqc = new ArvoreGrupoQuadroCampoSubCampoNegocios())
            {
                using (GrupoQuadroCampoDados gqcDados = new GrupoQuadroCampoDados(Database,ASSINATURA_GRUPO_QUADRO_CAMPO))
                {
                    using (AnexoDocumentoDados andd = new AnexoDocumentoDados(Database,ASSINATURA_ANEXO))
                    {

                        #region Ajuste para verificar campo pai

                        int subGrupo = 0;
                        int grupoPai = 0;
                        grupoPai = grupo.CodigoSubGrupoQuadroCampo;
                        subGrupo = grupo.CodigoGrupoQuadroCampo;
                        // When the subgroup code is zero, the codes are swapped for the lookup:
                        // with CodigoGrupoQuadroCampo 12 and CodigoSubGrupoQuadroCampo 0, Listar
                        // receives 12 then 0 instead of 0 then 12.
                        if (grupoPai == 0)
                        {
                            subGrupo = grupo.CodigoSubGrupoQuadroCampo;
                            grupoPai = grupo.CodigoGrupoQuadroCampo;
                        }

                        #endregion

                        List<AnexoDocumento> lst1 = new List<AnexoDocumento>();
                        lst1.AddRange(andd.Listar(_documento.NumeroSequencialDocumento, grupoPai, subGrupo));
                        // The name and line lookups that follow repeat those of the parameterless
                        // overload, but always use the given group's unswapped codes.
                        if (lst1.Count <= 0)
                        {

                            nomeGrupo = gqcDados.SelecionarNomeGrupoNaLiteral(
                                _documento.CodigoTipoDocumento,
                                grupo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                grupo.CodigoSubGrupoQuadroCampo,
                                Convert.ToString(int.Parse(grupo.CodigoTipoGrupoQuadroCampo) - 1),
                                "1");

                            nomeSubGrupo = gqcDados.SelecionarNomeGrupoNaLiteral(
                                _documento.CodigoTipoDocumento,
                                grupo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                grupo.CodigoGrupoQuadroCampo,
                                grupo.CodigoTipoGrupoQuadroCampo,
                                "1");

                            numeroLinha = argqc.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, grupo);
                            numeroLinha = numeroLinha.Substring(0, numeroLinha.Length - 1);
                            gqcn = new GrupoQuadroCampoNegocios(numeroLinha, _documento.NumeroSequencialDocumento);

                            listaErros.Add(new Validador("DOCUMENTO_OBRIGATORIO",
                                gqcn.RetornaExcecao(numeroLinha.ToString(), TipoVerificacaoErro.Obrigatoriedade),
                                nomeGrupo + " -> " + nomeSubGrupo,
                                numeroLinha.ToString()));
                        }
                        else
                        {
                            foreach (AnexoDocumento ad in lst1)
                            {
                                bool vazio = false;

                                // An attachment counts as empty when it has neither a PDF nor an
                                // original image, or when its PDF array exists with length zero; a
                                // null PDF paired with a non-null original of any length is not
                                // empty.
                                if (ad.ImagemObjetoArquivoPdf == null && ad.ImagemObjetoArquivoOriginal == null)
                                {
                                    vazio = true;
                                }
                                else if (ad.ImagemObjetoArquivoPdf != null && ad.ImagemObjetoArquivoPdf.Length == 0)
                                {
                                    vazio = true;
                                }
                                if (vazio)
                                {

                                    nomeGrupo = gqcDados.SelecionarNomeGrupoNaLiteral(
                                        _documento.CodigoTipoDocumento,
                                        grupo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                        grupo.CodigoSubGrupoQuadroCampo,
                                        Convert.ToString(int.Parse(grupo.CodigoTipoGrupoQuadroCampo) - 1),
                                        "1");

                                    nomeSubGrupo = gqcDados.SelecionarNomeGrupoNaLiteral(
                                        _documento.CodigoTipoDocumento,
                                        grupo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                        grupo.CodigoGrupoQuadroCampo,
                                        grupo.CodigoTipoGrupoQuadroCampo,
                                        "1");

                                    numeroLinha = argqc.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, grupo);
                                    numeroLinha = numeroLinha.Substring(0, numeroLinha.Length - 1);
                                    gqcn = new GrupoQuadroCampoNegocios(numeroLinha, _documento.NumeroSequencialDocumento);

                                    listaErros.Add(new Validador("DOCUMENTO_OBRIGATORIO",
                                        gqcn.RetornaExcecao(numeroLinha.ToString(), TipoVerificacaoErro.Obrigatoriedade),
                                        nomeGrupo + " -> " + nomeSubGrupo,
                                        numeroLinha.ToString()));

                                }
                            }
                        }
                    }
                }
            }

            // An empty list means no gap was found for the checked group.
            return listaErros;
        }
        #endregion

    }
}
