// Stand-in for SQL Server Compact (System.Data.SqlServerCe): turns the T-SQL forms the program's SQL
// uses into SQLite before a command runs. String literals are set aside first, so no rule touches
// them. The rules:
//   @@IDENTITY                      -> last_insert_rowid()
//   SELECT TOP (n) ... / TOP n      -> SELECT ... LIMIT n
//   WITH (NOLOCK)                   -> dropped
//   CROSS APPLY                     -> CROSS JOIN
//   DELETE table / INSERT table     -> DELETE FROM table / INSERT INTO table
//   INSERT INTO t (..) (SELECT ..)  -> INSERT INTO t (..) SELECT ..
//   INFORMATION_SCHEMA.COLUMNS      -> the tables' columns (table_name, column_name) from SQLite
//   CONVERT(type, ...), DATEPART(part, ...) -> the type/part becomes a string for FuncoesTSql
//   INT IDENTITY(s,i) [NOT NULL] [PRIMARY KEY] -> INTEGER PRIMARY KEY AUTOINCREMENT
//   a JOIN b JOIN c ON .. ON ..      -> a JOIN (b JOIN c ON ..) ON ..   (nested joins)
//   x + y                           -> TSQL_ADD(x, y): adds numbers, joins strings
// GETDATE, LEN, CHARINDEX and the functions above run as SQLite functions (FuncoesTSql).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class TraducaoTSql
    {
        private const RegexOptions Opcoes = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        private static readonly Dictionary<string, string> _traduzidos = new Dictionary<string, string>();

        private static readonly HashSet<string> _palavrasChave = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "CASE", "WHEN", "THEN", "ELSE", "END", "AS", "ON",
            "IS", "IN", "LIKE", "BETWEEN", "EXISTS", "ORDER", "GROUP", "BY", "HAVING", "JOIN", "INNER", "LEFT",
            "RIGHT", "OUTER", "CROSS", "UNION", "ALL", "DISTINCT", "SET", "VALUES", "INTO", "INSERT", "UPDATE",
            "DELETE", "ASC", "DESC", "LIMIT"
        };

        public static string Traduzir(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            lock (_traduzidos)
            {
                string traduzido;
                if (!_traduzidos.TryGetValue(sql, out traduzido))
                {
                    traduzido = TraduzirTexto(sql);
                    _traduzidos[sql] = traduzido;
                }
                return traduzido;
            }
        }

        private static string TraduzirTexto(string sql)
        {
            List<string> literais = new List<string>();
            string texto = Regex.Replace(sql, "'(?:[^']|'')*'", m =>
            {
                literais.Add(m.Value);
                return "\u0001" + (literais.Count - 1) + "\u0001";
            });

            texto = Regex.Replace(texto, @"@@IDENTITY\b", "last_insert_rowid()", Opcoes);
            texto = Regex.Replace(texto, @"\bWITH\s*\(\s*NOLOCK\s*\)", " ", Opcoes);
            texto = Regex.Replace(texto, @"\bCROSS\s+APPLY\b", "CROSS JOIN", Opcoes);
            texto = Regex.Replace(texto, @"(?<!\bON\s+)\bDELETE\s+(?!FROM\b|ON\b)(?=[\w\[])", "DELETE FROM ", Opcoes);
            texto = Regex.Replace(texto, @"\bINSERT\s+(?!INTO\b|ON\b)(?=[\w\[])", "INSERT INTO ", Opcoes);
            texto = Regex.Replace(texto, @"^(\s*INSERT\s+INTO\s+[\w\[\]\.]+\s*\([^()]*\)\s*)\((\s*SELECT\b.*)\)(\s*;?\s*)$", "$1$2$3", Opcoes);
            texto = Regex.Replace(texto, @"\bINFORMATION_SCHEMA\.COLUMNS\b",
                "(SELECT m.name AS table_name, p.name AS column_name FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table')", Opcoes);
            texto = Regex.Replace(texto, @"\b(CONVERT|DATEPART)\s*\(\s*(\w+)(\s*\(\s*\d+\s*\))?\s*,", "$1('$2',", Opcoes);
            texto = Regex.Replace(texto, @"\b(BIG)?INT(EGER)?\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?",
                "INTEGER PRIMARY KEY AUTOINCREMENT", Opcoes);
            Match top = Regex.Match(texto, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", Opcoes);
            if (top.Success)
            {
                texto = "SELECT " + texto.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            }

            List<string> itens = new List<string>();
            foreach (Match item in Regex.Matches(texto, @"\s+|\u0001\d+\u0001|'(?:[^']|'')*'|\[[^\]]*\]|[@#$]*\w+|<=|>=|<>|!=|\|\||.", Opcoes))
            {
                itens.Add(item.Value);
            }
            AgruparJuncoes(itens);
            TrocarSomas(itens);

            return Regex.Replace(string.Concat(itens), "\u0001(\\d+)\u0001", m => literais[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>
        /// T-SQL lets a JOIN take its ON after further joins ("a RIGHT JOIN b JOIN c ON x ON y"); SQLite
        /// wants that inner part in parentheses.
        /// </summary>
        private static void AgruparJuncoes(List<string> itens)
        {
            // Per bracket level: the joins still waiting for their ON (where their right side starts,
            // and how many joins came before) and the count of joins seen.
            List<Stack<int[]>> abertas = new List<Stack<int[]>> { new Stack<int[]>() };
            List<int> contadas = new List<int> { 0 };
            List<KeyValuePair<int, string>> insercoes = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < itens.Count; i++)
            {
                string item = itens[i];
                int nivel = abertas.Count - 1;
                if (item == "(")
                {
                    abertas.Add(new Stack<int[]>());
                    contadas.Add(0);
                }
                else if (item == ")" && nivel > 0)
                {
                    abertas.RemoveAt(nivel);
                    contadas.RemoveAt(nivel);
                }
                else if (Igual(item, "SELECT") || Igual(item, "WHERE") || Igual(item, "UNION"))
                {
                    abertas[nivel].Clear();
                    contadas[nivel] = 0;
                }
                else if (Igual(item, "JOIN") && !Igual(Item(itens, Anterior(itens, i)), "CROSS"))
                {
                    abertas[nivel].Push(new int[] { Proximo(itens, i), contadas[nivel] });
                    contadas[nivel]++;
                }
                else if (Igual(item, "ON") && abertas[nivel].Count > 0)
                {
                    int[] juncao = abertas[nivel].Pop();
                    if (contadas[nivel] - juncao[1] > 1)
                    {
                        insercoes.Add(new KeyValuePair<int, string>(juncao[0], "("));
                        insercoes.Add(new KeyValuePair<int, string>(i, ") "));
                    }
                }
            }
            insercoes.Sort((a, b) => b.Key.CompareTo(a.Key));
            foreach (KeyValuePair<int, string> insercao in insercoes)
            {
                itens.Insert(insercao.Key, insercao.Value);
            }
        }

        /// <summary>
        /// In T-SQL "+" also joins strings; each "x + y" becomes TSQL_ADD(x, y), which does either.
        /// </summary>
        private static void TrocarSomas(List<string> itens)
        {
            for (int p = 0; p < itens.Count; p++)
            {
                if (itens[p] != "+")
                {
                    continue;
                }
                int inicio = InicioOperando(itens, p);
                int fim = FimOperando(itens, p);
                if (inicio < 0 || fim < 0)
                {
                    continue;
                }
                List<string> novo = new List<string> { "TSQL_ADD", "(" };
                novo.AddRange(itens.GetRange(inicio, p - inicio));
                novo.Add(",");
                novo.AddRange(itens.GetRange(p + 1, fim - p));
                novo.Add(")");
                itens.RemoveRange(inicio, fim - inicio + 1);
                itens.InsertRange(inicio, novo);
                p = inicio;
            }
        }

        private static int InicioOperando(List<string> itens, int mais)
        {
            int inicio = InicioTermo(itens, Anterior(itens, mais));
            while (inicio >= 0)
            {
                int operador = Anterior(itens, inicio);
                string op = Item(itens, operador);
                if (op != "*" && op != "/" && op != "%" && op != "-")
                {
                    break;
                }
                int antes = InicioTermo(itens, Anterior(itens, operador));
                if (antes < 0)
                {
                    return op == "-" ? operador : inicio;
                }
                inicio = antes;
            }
            return inicio;
        }

        private static int FimOperando(List<string> itens, int mais)
        {
            int i = Proximo(itens, mais);
            if (Item(itens, i) == "-")
            {
                i = Proximo(itens, i);
            }
            int fim = FimTermo(itens, i);
            while (fim >= 0)
            {
                string op = Item(itens, Proximo(itens, fim));
                if (op != "*" && op != "/" && op != "%")
                {
                    break;
                }
                int depois = FimTermo(itens, Proximo(itens, Proximo(itens, fim)));
                if (depois < 0)
                {
                    break;
                }
                fim = depois;
            }
            return fim;
        }

        /// <summary>
        /// Start of the value that ends at i: a literal, a name (a.b), a call f(..), ( .. ) or CASE .. END.
        /// </summary>
        private static int InicioTermo(List<string> itens, int i)
        {
            string item = Item(itens, i);
            if (item == ")")
            {
                int abre = Par(itens, i, -1);
                int funcao = Anterior(itens, abre);
                return abre >= 0 && EhValor(Item(itens, funcao)) ? InicioNome(itens, funcao) : abre;
            }
            if (Igual(item, "END"))
            {
                return Par(itens, i, -1);
            }
            return EhValor(item) ? InicioNome(itens, i) : -1;
        }

        private static int FimTermo(List<string> itens, int i)
        {
            string item = Item(itens, i);
            if (item == "(" || Igual(item, "CASE"))
            {
                return Par(itens, i, 1);
            }
            if (!EhValor(item))
            {
                return -1;
            }
            while (Item(itens, Proximo(itens, i)) == "." && EhValor(Item(itens, Proximo(itens, Proximo(itens, i)))))
            {
                i = Proximo(itens, Proximo(itens, i));
            }
            int seguinte = Proximo(itens, i);
            return Item(itens, seguinte) == "(" ? Par(itens, seguinte, 1) : i;
        }

        private static int InicioNome(List<string> itens, int i)
        {
            while (Item(itens, Anterior(itens, i)) == "." && EhValor(Item(itens, Anterior(itens, Anterior(itens, i)))))
            {
                i = Anterior(itens, Anterior(itens, i));
            }
            return i;
        }

        /// <summary>
        /// The matching bracket of i, counting ( ) and CASE END, walking in the direction given.
        /// </summary>
        private static int Par(List<string> itens, int i, int direcao)
        {
            int profundidade = 0;
            for (; i >= 0 && i < itens.Count; i += direcao)
            {
                string item = itens[i];
                if (item == "(" || Igual(item, "CASE"))
                {
                    profundidade += direcao;
                }
                else if (item == ")" || Igual(item, "END"))
                {
                    profundidade -= direcao;
                }
                if (profundidade == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool EhValor(string item)
        {
            return item != null && Regex.IsMatch(item, @"^(\u0001\d+\u0001|'.*'|\[.*\]|[@#$]*\w+)$", Opcoes) && !_palavrasChave.Contains(item);
        }

        private static int Anterior(List<string> itens, int i)
        {
            for (i--; i >= 0; i--)
            {
                if (itens[i].Trim().Length > 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private static int Proximo(List<string> itens, int i)
        {
            if (i < 0)
            {
                return -1;
            }
            for (i++; i < itens.Count; i++)
            {
                if (itens[i].Trim().Length > 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private static string Item(List<string> itens, int i)
        {
            return i >= 0 && i < itens.Count ? itens[i] : null;
        }

        private static bool Igual(string item, string palavra)
        {
            return string.Equals(item, palavra, StringComparison.OrdinalIgnoreCase);
        }
    }
}
