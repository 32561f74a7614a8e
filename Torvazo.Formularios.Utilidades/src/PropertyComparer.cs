using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Torvazo.Formularios.Utilidades
{
    /// <summary>
    /// Orders items by the value of one property, ascending or descending.
    /// </summary>
    public class PropertyComparer<T>: IComparer<T>
    {
        private PropertyDescriptor _property;
        private ListSortDirection _direction;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
        }

        /// Método de comparação
        /// <param name="xWord"></param>
        /// <param name="yWord"></param>
        public int Compare(T xWord, T yWord)
        {
            //Obtém a propriedade a ser comparada
            Object xValue = GetPropertyValue(xWord, _property.Name);
            // The property is looked up by name on the runtime type of each item.
            Object yValue = GetPropertyValue(yWord, _property.Name);

            //Ordenação Ascendente ou Descendente?
            if (_direction == ListSortDirection.Ascending)
                return CompareAscending(xValue, yValue);
            else
                return CompareDescending(xValue, yValue);

        }

        /// Compara se são iguais
        /// <param name="xWord"></param>
        /// <param name="yWord"></param>
        public bool Equals(T xWord, T yWord)
        {
            // These two members are not part of IComparer<T> and use the item's own equality.
            return xWord.Equals(yWord);
        }

        /// Obtém o Hash Code
        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }

        /// Comparação Ascendente
        private int CompareAscending(Object x, Object y)
        {
            int retorno = 0;

            //Se x for do tipo IComparable pode comparar direto
            if (x is IComparable)
            {
                // For built-in types CompareTo throws when y is of a different type.
                retorno = ((IComparable)x).CompareTo(y);
            }
            //Se são iguais retorna 0
            else if (object.Equals(x, y))
            {
                retorno = 0;
            }
            else //Compara usando a string
            {
                // Convert.ToString accepts a null y, unlike y.ToString().
                retorno = string.Compare(Convert.ToString(x), Convert.ToString(y));
            }

            return retorno;
        }

        /// Comparação Descendente
        private int CompareDescending(Object x, Object y)
        {
            //Apenas inverte o valor da Ascendente
            return CompareAscending(x, y) * -1;
        }

        /// Obtém o valor de uma propriedade
        /// <param name="value">Objeto</param>
        /// <param name="property">Propriedade</param>
        /// <returns></returns>
        private object GetPropertyValue(T value, string property)
        {
            //Pega o tipo de T
            PropertyInfo propertyInfo = value.GetType().GetProperty(property);

            //Obtém o valor de uma propriedade
            return propertyInfo.GetValue(value, null);
        }
    }
}
