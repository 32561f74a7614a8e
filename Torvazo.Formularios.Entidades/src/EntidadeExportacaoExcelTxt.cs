/*
 * Represents one export row of nineteen free-text columns, Coluna1 through Coluna19, and gives
 * none of them a type or a meaning. Every column is initialised to an empty string, so a row whose
 * columns were never set comes out with blank cells instead of nulls. The class is marked
 * Serializable, so its private fields can go through runtime serialization besides being read
 * through the public properties.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Runtime serializers that honour Serializable work on the private _colunaN fields. Renaming a
    /// field therefore changes the serialized form even when the property names stay the same.
    /// </summary>
    [Serializable()]
    public class EntidadeExportacaoExcelTxt
    {
        /// <summary>
        /// The column count is fixed at nineteen; a twentieth column needs a new field, a
        /// constructor line and a property.
        /// </summary>
        private string _coluna1;
        private string _coluna2;
        private string _coluna3;
        private string _coluna4;
        private string _coluna5;
        private string _coluna6;
        private string _coluna7;
        private string _coluna8;
        private string _coluna9;
        private string _coluna10;
        private string _coluna11;
        private string _coluna12;
        private string _coluna13;
        private string _coluna14;
        private string _coluna15;
        private string _coluna16;
        private string _coluna17;
        private string _coluna18;
        private string _coluna19;

        /// <summary>
        /// Setting each field to an empty string instead of leaving it null lets callers
        /// concatenate or measure any column without a null check, until a setter stores null.
        /// </summary>
        public EntidadeExportacaoExcelTxt()
        {
            _coluna1 = "";
            _coluna2 = "";
            _coluna3 = "";
            _coluna4 = "";
            _coluna5 = "";
            _coluna6 = "";
            _coluna7 = "";
            _coluna8 = "";
            _coluna9 = "";
            _coluna10 = "";
            _coluna11 = "";
            _coluna12 = "";
            _coluna13 = "";
            _coluna14 = "";
            _coluna15 = "";
            _coluna16 = "";
            _coluna17 = "";
            _coluna18 = "";
            _coluna19 = "";
        }

        /// <summary>
        /// Like every other column, the setter stores any value as given, including null.
        /// </summary>
        public string Coluna1
        {
            get { return _coluna1; }
            set { _coluna1 = value; }
        }

        public string Coluna2
        {
            get { return _coluna2; }
            set { _coluna2 = value; }
        }

        public string Coluna3
        {
            get { return _coluna3; }
            set { _coluna3 = value; }
        }

        public string Coluna4
        {
            get { return _coluna4; }
            set { _coluna4 = value; }
        }

        public string Coluna5
        {
            get { return _coluna5; }
            set { _coluna5 = value; }
        }

        public string Coluna6
        {
            get { return _coluna6; }
            set { _coluna6 = value; }
        }

        public string Coluna7
        {
            get { return _coluna7; }
            set { _coluna7 = value; }
        }

        public string Coluna8
        {
            get { return _coluna8; }
            set { _coluna8 = value; }
        }

        public string Coluna9
        {
            get { return _coluna9; }
            set { _coluna9 = value; }
        }

        public string Coluna10
        {
            get { return _coluna10; }
            set { _coluna10 = value; }
        }

        public string Coluna11
        {
            get { return _coluna11; }
            set { _coluna11 = value; }
        }

        public string Coluna12
        {
            get { return _coluna12; }
            set { _coluna12 = value; }
        }

        public string Coluna13
        {
            get { return _coluna13; }
            set { _coluna13 = value; }
        }

        public string Coluna14
        {
            get { return _coluna14; }
            set { _coluna14 = value; }
        }

        public string Coluna15
        {
            get { return _coluna15; }
            set { _coluna15 = value; }
        }

        public string Coluna16
        {
            get { return _coluna16; }
            set { _coluna16 = value; }
        }

        public string Coluna17
        {
            get { return _coluna17; }
            set { _coluna17 = value; }
        }

        public string Coluna18
        {
            get { return _coluna18; }
            set { _coluna18 = value; }
        }

        /// <summary>
        /// This is the last slot; data beyond nineteen columns has nowhere to go in this type.
        /// </summary>
        public string Coluna19
        {
            get { return _coluna19; }
            set { _coluna19 = value; }
        }
    }
}
