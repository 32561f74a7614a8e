using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{    
    /// <summary>
    /// Uma classe que representa todos os literais da classe ViewRelatorioRemuneracaoOrgaoDiretoria.
    /// </summary>
    /// <remarks>
    /// A seguinte convenção de nome deve ser seguida:
    /// 1o: a primeira palavra deve conter apenas um tipo (Título, Subtítulo, Texto, Campo);
    /// 2o : a terceira palavra contém o nome do campo X (conforme o Leiaute);
    /// 3o : as palavras devem ser separadas por underscore.
    /// 
    /// Como determinar o tipo?
    /// 1o Quais informações constam na Macro? Macros dos Campos X estão contidas na View.
    /// 2o : Monte o leiaute do grupo, posicione cada campo em seu grupo específico. Os campos são os repetíveis. Os demais são títulos e subtítulos.
    /// </remarks>
    public class ViewRelatorioRemuneracaoOrgaoDiretoriaLiterais
    {
      /// <summary>
      /// The report title is kept apart from the row labels so that it can be set once per report.
      /// </summary>
      private String _tituloRelatorio;

      /// <summary>
      /// These labels head the rows shared by every body and year: the annual values, currency,
      /// scale, and the member and pay columns.
      /// </summary>
      private String _valoresAnuais;
      private String _moeda;
      /// <summary>
      /// The quantity scale label only describes the figures. The view strings are never rescaled
      /// by it.
      /// </summary>
      private String _escalaQuantidade;
      private String _numeroMembros;
      private String _maiorRemuneracao;
      private String _menorRemuneracao;
      private String _valorMedio;

      /// <summary>
      /// There is one label per body. These must line up with the DirEst, ConsAdm and ConsFisc
      /// suffixes in the view class.
      /// </summary>
      private String _diretoriaEstatutaria;
      private String _conselhoAdministracao;
      private String _conselhoFiscal;

      /// <summary>
      /// There is one label per fiscal year. These must line up with the Ultimo, Penult and Antepen
      /// suffixes in the view class.
      /// </summary>
      private String _exSocialUltimo;
      private String _exSocialPenultimo;
      private String _exSocialAntepenultimo;

      /// <summary>
      /// This is a single notes label shared by the nine Observacao fields of the view.
      /// </summary>
      private String _observacao;

      /// <summary>
      /// Every literal is a plain string with no default, so any label not set stays null.
      /// </summary>
      public String TituloRelatorio
      {
        get { return _tituloRelatorio; }
        set { _tituloRelatorio = value; }
      }

      public String ValoresAnuais
      {
        get { return _valoresAnuais; }
        set { _valoresAnuais = value; }
      }
      public String Moeda
      {
        get { return _moeda; }
        set { _moeda = value; }
      }
      public String EscalaQuantidade
      {
        get { return _escalaQuantidade; }
        set { _escalaQuantidade = value; }
      }
      public String NumeroMembros
      {
        get { return _numeroMembros; }
        set { _numeroMembros = value; }
      }
      public String MaiorRemuneracao
      {
        get { return _maiorRemuneracao; }
        set { _maiorRemuneracao = value; }
      }
      public String MenorRemuneracao
      {
        get { return _menorRemuneracao; }
        set { _menorRemuneracao = value; }
      }
      public String ValorMedio
      {
        get { return _valorMedio; }
        set { _valorMedio = value; }
      }

      public String DiretoriaEstatutaria
      {
        get { return _diretoriaEstatutaria; }
        set { _diretoriaEstatutaria = value; }
      }
      public String ConselhoAdministracao
      {
        get { return _conselhoAdministracao; }
        set { _conselhoAdministracao = value; }
      }
      public String ConselhoFiscal
      {
        get { return _conselhoFiscal; }
        set { _conselhoFiscal = value; }
      }

      public String ExSocialUltimo
      {
        get { return _exSocialUltimo; }
        set { _exSocialUltimo = value; }
      }
      public String ExSocialPenultimo
      {
        get { return _exSocialPenultimo; }
        set { _exSocialPenultimo = value; }
      }
      public String ExSocialAntepenultimo
      {
        get { return _exSocialAntepenultimo; }
        set { _exSocialAntepenultimo = value; }
      }

      public String Observacao
      {
        get { return _observacao; }
        set { _observacao = value; }
      }
    }
}
