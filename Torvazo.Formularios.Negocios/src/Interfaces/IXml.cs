using System;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Contrato de importacao de XML comum as interfaces de negocios.
    /// </summary>
    public interface IXml
    {
        /// <summary>
        /// Importa os dados do arquivo XML para o ambiente.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML que deve ser importado.</param>
        Object ImportarXml(String caminhoArquivo, params Object[] parametros);
    }
}
