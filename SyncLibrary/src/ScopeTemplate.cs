/*
 * Holds one scope template record (id, name, config Guid, description) and derives a numeric
 * version from its name. The constructor gives every property a non-null default, so Version and
 * ToString can read Name on a fresh instance.
 */
using System;
using System.Linq;
using System.Text;

namespace Sync.Library
{
    public class ScopeTemplate
    {
        public ScopeTemplate()
        {
            this.Id = 0;
            this.Name = string.Empty;
            this.ConfigId = Guid.Empty;
            this.Description = string.Empty;
        }

        /// <summary>
        /// The identifer of the scope template in the [ScopeTemplate] table
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// The name of the scope template
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// The ConfigGUID of the scope template
        /// </summary>
        public Guid ConfigId { get; set; }

        /// <summary>
        /// The description of the scope template
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Finds the first underscore, then joins every digit from there to the end and skips all
        /// other characters. For a Name of "Roster_v2_10" the digits 2, 1 and 0 give 210. With no
        /// underscore the result is 0, and a digit run too long for Int32 makes Convert.ToInt32
        /// throw.
        /// </summary>
        public Int32 Version()
        {
            Int32 index = this.Name.IndexOf("_");

            if (index >= 0)
            {                
                StringBuilder sb = new StringBuilder();
                for(int i=index;i<this.Name.Length;i++){
                    if (Char.IsNumber(this.Name[i]))
                    {
                        sb.Append(this.Name[i]);
                    }
                }

                return Convert.ToInt32( sb.ToString() );
            }

            return 0;
        }


        public override string ToString()
        {
            return this.Name;
        }
    }
}
