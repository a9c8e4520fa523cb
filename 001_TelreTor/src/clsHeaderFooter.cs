/*
 * Holds the line, starting column, width, value kind and text of one header or footer field as
 * plain mutable state; the constructor sets all five at once, and each property reads or replaces
 * one of them without checking range or null.
 */
using System;


   
namespace TelreTor
{
    public class clsHeaderFooter
    {
        private int lineNo;           //numero riga corrente
        private int column;           //colonna inizio
        private int length;         //lunghezza 
        private PridalinValueType valueType;   //tipo valore
        private string value;
        

        /// <summary>
        /// Stores the arguments exactly as given: width becomes the Length value, and negative
        /// numbers or a null value are kept unchanged.
        /// </summary>
        public clsHeaderFooter(int lineNumber, int column, int width, PridalinValueType valueType, string value)
        {
            lineNo = lineNumber;
            // The parameter names match the field names here, so this. is needed to assign the
            // field rather than the parameter to itself.
            this.column = column;
            this.length = width;
            this.valueType = valueType;
            this.value = value;
            
        }

        /// <summary>
        /// Numero di riga
        /// </summary>
        public int LineNumber
        {
            get
            {
                return this.lineNo;
            }
            set
            {
                this.lineNo = value;
            }
        }

     
        /// <summary>
        /// colonna dove inizia il valore
        /// </summary>
        public int Column
        {
            get
            {
                return this.column;
            }
            set
            {
                this.column = value;
            }
        }

        /// <summary>
        /// lunghezza del valore
        /// </summary>
        public int Length
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }

        /// <summary>
        /// tipo del valore
        /// </summary>
        public PridalinValueType ValueType
        {
            get
            {
                return this.valueType;
            }
            set
            {
                this.valueType = value;
            }
        }

        /// <summary>
        /// valore
        /// </summary>
        public string Value
        {
            get
            {
                return this.value;
            }
            // Inside this setter, value is the incoming argument and this.value is the field, so
            // dropping this. would leave the field unchanged.
            set
            {
                this.value = value;
            }
        }

        
    }
}
