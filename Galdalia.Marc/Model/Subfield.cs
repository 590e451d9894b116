/*
 * A subfield pairs an id with data; ToString writes the subfield separator, the id and the data,
 * and Field.ToString concatenates these. Equality and hashing use only the id, so two subfields
 * with the same id but different data compare equal, and a blank id never equals anything.
 */
using System;

namespace Galdalia.Marc.Model
{
    public class Subfield
    {
        /// <summary>
        /// Used for control fields, which carry no id.
        /// </summary>
        public Subfield(string data)
            : this( string.Empty, data )
        { }

        public Subfield(string id, string data)
        {
            this.id = id;
            this.data = data;
        }
        public string id { get; set; }
        public string data { get; set; }
        public override string ToString()
        {
            return (char)Separator.Subfield + id + data;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && !string.IsNullOrWhiteSpace( id ))
            {
                if (obj == this)
                {
                    return true;
                }
                else if (obj is String)
                {
                    return id.Equals( obj.ToString() );
                }
                else if (obj is Subfield)
                {
                    return id.Equals( ( obj as Subfield ).id );
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            if (!string.IsNullOrWhiteSpace( id ))
            {
                return id.GetHashCode();

            }
            return base.GetHashCode();
        }
    }
}
