//C#-file

namespace CloudDocumentReader
{
    class CryptClass
    {
        public CryptClass()
        {

        }

        /// <summary>
        /// Takes no argument and always returns null, whatever the caller expects.
        /// </summary>
        public static string cryptString()
        { 
            return null;
        }

        
    }
}
