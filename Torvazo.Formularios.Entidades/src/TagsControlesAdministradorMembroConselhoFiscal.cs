using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Structure para salvar as Controles que serão omitidas/visualizadas para o Administrador/Membro do conslho fiscal
    /// </summary>
    public struct TagsControlesAdministradorMembroConselhoFiscal
    {
        #region Variaveis privadas

        /// <summary>
        /// These fields have no initializer. A default struct instance reads null from every
        /// getter, and only the setters turn null into an empty string.
        /// </summary>
        private String _codigoGrupoQuadroCampo;
        private String _bttSalvar;
        private String _groupAdministrador;
        /// <summary>
        /// Because this is a struct, copying it copies every tag. Setting a property on a copy
        /// leaves the original unchanged.
        /// </summary>
        private String _lblNomeMembro;
        private String _lblCpf;
        private String _lblIdade;
        private String _lblProfissao;
        private String _groupCargoNaAdministracao;
        private String _lblOrgaoAdministracao;
        private String _lblCargoEletivoOcupado;
        private String _lblDescricaoOutroCargoFuncao;
        private String _lblDescricaoOutrosCargoEletivoOcupado;
        private String _lblDataEleicao;
        private String _lblDataPosse;
        private String _lblPrazoMandato;
        private String _lblFoiEleitoPeloControlador;
        private String _lblOutrosCargosFuncoesExercidas;
        private String _lblCv;
        private String _lblNumeroMandato;
        private String _lblPercentualParticipacao;        
        private String _lblCondenacao;      

        #endregion

        #region Parametros Publicos

        /// <summary>
        /// Obtem ou define um Identificador qual o Salvar do grid
        /// </summary>
        public String BttSalvar
        {
            get { return _bttSalvar; }
            // A null value is stored as an empty string, so after any assignment the getter never
            // returns null.
            set 
            {
                // This null guard is repeated in every setter below. Keep it when adding a new tag
                // so callers can still compare against an empty string without a null check.
                if (value == null)
                    value = String.Empty;

                _bttSalvar = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Identificador qual o Código do Grupo do Quadro do campo
        /// que possui o nome de todos os Administradores/Membros do Conselho
        /// </summary>
        public String CodigoGrupoQuadroCampo
        {
            get { return _codigoGrupoQuadroCampo; }
            // Null becomes an empty string, the same as for the other tags.
            set
            {
                if (value == null)
                    value = String.Empty;

                _codigoGrupoQuadroCampo = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String GroupAdministrador
        {
            get { return _groupAdministrador; }
            // Null becomes an empty string. This tag applies to the administrator group as a
            // whole, not to a single label.
            set
            {
                if (value == null)
                    value = String.Empty;

                _groupAdministrador = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Nome do Member do conslho fiscal como somente leitura
        /// </summary>
        public String LblNomeMembro
        {
            get { return _lblNomeMembro; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblNomeMembro = value;
            }
        }

        /// <summary>
        /// Obtem ou define um CPF de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblCpf
        {
            get { return _lblCpf; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblCpf = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Idade de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblIdade
        {
            get { return _lblIdade; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblIdade = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Profissao de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblProfissao
        {
            get { return _lblProfissao; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblProfissao = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Cargo na Administração de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String GroupCargoNaAdministracao
        {
            get { return _groupCargoNaAdministracao; }
            // Null becomes an empty string. This is the group tag for the administration-role
            // fields, alongside the label tags.
            set
            {
                if (value == null)
                    value = String.Empty;

                _groupCargoNaAdministracao = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Órgão de Administração de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblOrgaoAdministracao
        {
            get { return _lblOrgaoAdministracao; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblOrgaoAdministracao = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Cargo Eletivo Ocupado de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblCargoEletivoOcupado
        {
            get { return _lblCargoEletivoOcupado; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblCargoEletivoOcupado = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Descrição dos Outros Cargos/Funções Eletivos Ocupados de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblDescricaoOutrosCargoEletivoOcupado
        {
            get { return _lblDescricaoOutrosCargoEletivoOcupado; }
            // Null becomes an empty string, as for every tag in this struct.
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblDescricaoOutrosCargoEletivoOcupado = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Data da Eleicao de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblDataEleicao
        {
            get { return _lblDataEleicao; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblDataEleicao = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Data da Posse de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblDataPosse
        {
            get { return _lblDataPosse; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblDataPosse = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Prazo do Mandato de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblPrazoMandato
        {
            get { return _lblPrazoMandato; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblPrazoMandato = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Administrador/Membro do conslho fiscal foi eleito pelo controlador como reservado somente leitura
        /// </summary>
        public String LblFoiEleitoPeloControlador
        {
            get { return _lblFoiEleitoPeloControlador; }
            // Null becomes an empty string. This tag covers the elected-by-controller field.
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblFoiEleitoPeloControlador = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Outros Cargos/Funções Exercidas de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblOutrosCargosFuncoesExercidas
        {
            get { return _lblOutrosCargosFuncoesExercidas; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblOutrosCargosFuncoesExercidas = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Cv de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblCv
        {
            get { return _lblCv; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblCv = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Descricao de Outro Cargo/Funcao Exercida de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblDescricaoOutroCargoFuncao
        {
            get { return _lblDescricaoOutroCargoFuncao; }
            // Null becomes an empty string. The backing field is declared earlier than its
            // property in this file, so search by name.
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblDescricaoOutroCargoFuncao = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Número do Mandato de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblNumeroMandato
        {
            get { return _lblNumeroMandato; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblNumeroMandato = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Percentual de Participação de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblPercentualParticipacao
        {
            get { return _lblPercentualParticipacao; }
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblPercentualParticipacao = value;
            }
        }

        /// <summary>
        /// Obtem ou define um Condenacao de Administrador/Membro do conslho fiscal como somente leitura
        /// </summary>
        public String LblCondenacao
        {
            get { return _lblCondenacao; }
            // Null becomes an empty string. This is the last tag; any new one needs a field, a
            // property and the same null guard.
            set
            {
                if (value == null)
                    value = String.Empty;

                _lblCondenacao = value;
            }
        }        

        #endregion
    }
}
