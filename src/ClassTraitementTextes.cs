/*
 * Reports, by ordinal case-sensitive search, whether cherche occurs in texte; an empty cherche
 * always matches.
 */
using System;

namespace JalberexTools.Textes
{
    public class ClassTraitementTextes
    {
        //!< True when texte contains cherche.
        public static bool StringIsExist(string cherche, string texte)
        {
            return texte.IndexOf(cherche, StringComparison.Ordinal) >= 0;
        }
    }
}
