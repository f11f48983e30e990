/*
 * Groups the episodes of one numbered season in a list.
 */
using System.Collections.Generic;

namespace PelbeRix
{
    public class Season: List<Episode>
    { 
        public int Number;
        public Season(int number)
        { 
            Number = number; 
        }
    }
}
