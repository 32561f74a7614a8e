namespace Torvazo.Formularios.Apresentacao.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torvazo.Formularios.Apresentacao.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap btnImportacaoArquivoSec {
            get {
                object obj = ResourceManager.GetObject("btnImportacaoArquivoSec", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_archive_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_archive_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_archive_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_archive_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_archive_white_48dp {
            get {
                object obj = ResourceManager.GetObject("ic_archive_white_48dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_build_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_build_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_build_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_build_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_CADASTRO_PESSOA {
            get {
                object obj = ResourceManager.GetObject("IC_CADASTRO_PESSOA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_check_circle_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_check_circle_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_check_circle_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_check_circle_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_delete_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_delete_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_delete_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_delete_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_description_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_description_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_EXCEL {
            get {
                object obj = ResourceManager.GetObject("IC_EXCEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_exit_to_app_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_exit_to_app_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_EXPAND_LESS_WHITE {
            get {
                object obj = ResourceManager.GetObject("IC_EXPAND_LESS_WHITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_EXPAND_MORE_WHITE {
            get {
                object obj = ResourceManager.GetObject("IC_EXPAND_MORE_WHITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_FOLDER {
            get {
                object obj = ResourceManager.GetObject("IC_FOLDER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_help_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_help_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_insert_comment_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_insert_comment_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_insert_comment_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_insert_comment_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_LINK {
            get {
                object obj = ResourceManager.GetObject("IC_LINK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_note_add_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_note_add_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_note_add_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_note_add_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_NOVO_EMISSOR {
            get {
                object obj = ResourceManager.GetObject("IC_NOVO_EMISSOR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_PRINT {
            get {
                object obj = ResourceManager.GetObject("IC_PRINT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_print_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_print_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_print_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_print_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_SAUDE_BOA {
            get {
                object obj = ResourceManager.GetObject("IC_SAUDE_BOA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_SAUDE_MEDIA {
            get {
                object obj = ResourceManager.GetObject("IC_SAUDE_MEDIA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_SAUDE_RUIM {
            get {
                object obj = ResourceManager.GetObject("IC_SAUDE_RUIM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_sem_amarelo {
            get {
                object obj = ResourceManager.GetObject("ic_sem_amarelo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_sem_verde {
            get {
                object obj = ResourceManager.GetObject("ic_sem_verde", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_sem_vermelho {
            get {
                object obj = ResourceManager.GetObject("ic_sem_vermelho", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_send_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_send_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_send_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_send_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_settings_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_settings_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_TREE_COLLAPSE {
            get {
                object obj = ResourceManager.GetObject("IC_TREE_COLLAPSE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_TREE_EXPAND {
            get {
                object obj = ResourceManager.GetObject("IC_TREE_EXPAND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap IC_TXT {
            get {
                object obj = ResourceManager.GetObject("IC_TXT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_unarchive_black_18dp {
            get {
                object obj = ResourceManager.GetObject("ic_unarchive_black_18dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ic_unarchive_white_36dp {
            get {
                object obj = ResourceManager.GetObject("ic_unarchive_white_36dp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string MNU_BACKUP {
            get {
                return ResourceManager.GetString("MNU_BACKUP", resourceCulture);
            }
        }
        internal static string MNU_EDITAR_EMISSOR {
            get {
                return ResourceManager.GetString("MNU_EDITAR_EMISSOR", resourceCulture);
            }
        }
        internal static string MNU_ENVIAR_ARQUIVO {
            get {
                return ResourceManager.GetString("MNU_ENVIAR_ARQUIVO", resourceCulture);
            }
        }
        internal static string MNU_EXCLUIR {
            get {
                return ResourceManager.GetString("MNU_EXCLUIR", resourceCulture);
            }
        }
        internal static string MNU_EXPORTAR {
            get {
                return ResourceManager.GetString("MNU_EXPORTAR", resourceCulture);
            }
        }
        internal static string MNU_GERARXLSTXT {
            get {
                return ResourceManager.GetString("MNU_GERARXLSTXT", resourceCulture);
            }
        }
        internal static string MNU_IMPORTAR {
            get {
                return ResourceManager.GetString("MNU_IMPORTAR", resourceCulture);
            }
        }
        internal static string MNU_JUSTIFICAR {
            get {
                return ResourceManager.GetString("MNU_JUSTIFICAR", resourceCulture);
            }
        }
        internal static string MNU_LIMPAR {
            get {
                return ResourceManager.GetString("MNU_LIMPAR", resourceCulture);
            }
        }
        internal static string MNU_MANUTENCAO {
            get {
                return ResourceManager.GetString("MNU_MANUTENCAO", resourceCulture);
            }
        }
        internal static string MNU_NOVO {
            get {
                return ResourceManager.GetString("MNU_NOVO", resourceCulture);
            }
        }
        internal static string MNU_ORDENAR {
            get {
                return ResourceManager.GetString("MNU_ORDENAR", resourceCulture);
            }
        }
        internal static string MNU_RELATORIOS {
            get {
                return ResourceManager.GetString("MNU_RELATORIOS", resourceCulture);
            }
        }
        internal static string MNU_SAIR {
            get {
                return ResourceManager.GetString("MNU_SAIR", resourceCulture);
            }
        }
        internal static string MNU_SALVAR {
            get {
                return ResourceManager.GetString("MNU_SALVAR", resourceCulture);
            }
        }
        internal static string MNU_SOBRE {
            get {
                return ResourceManager.GetString("MNU_SOBRE", resourceCulture);
            }
        }
        internal static string MNU_VALIDAR {
            get {
                return ResourceManager.GetString("MNU_VALIDAR", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap PDF {
            get {
                object obj = ResourceManager.GetObject("PDF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap XLS {
            get {
                object obj = ResourceManager.GetObject("XLS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
