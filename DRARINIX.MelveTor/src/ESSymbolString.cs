/*
 * Holds one symbol as a pair of 16-bit values, a type code and a character, and copies that pair
 * into a new value of this struct or of UnifiedInterop.SymbolString.
 */
namespace DRARINIX.MelveTor
{	
	public struct ESSymbolString
	{
        public ushort CharType;
        public ushort Character;

        public ESSymbolString(ushort charType, ushort ch)
		{
			CharType = charType;
			Character = ch;
		}
	
	    /// <summary>
	    /// Zeroes both fields; since this is a struct, only the variable it is called on is reset,
	    /// not copies made earlier.
	    /// </summary>
	    internal void Release()
		{
            CharType = 0;
            Character = 0;
		}

        internal ESSymbolString GetTransformed(double[,] MatrixValue, double UnitConversion)
		{
			ESSymbolString value = new ESSymbolString();
				
			value.Character = Character;
			value.CharType = CharType;

			return value;
		}

		internal ESSymbolString Clone()
		{
			ESSymbolString value = new ESSymbolString();
				
			value.Character = Character;
			value.CharType = CharType;
	
			return value;
		}

		internal UnifiedInterop.SymbolString Clone2()
		{
            UnifiedInterop.SymbolString value = new UnifiedInterop.SymbolString();

			value.Character = Character;
			value.CharType = CharType;
	
			return value;
		}
	}
}
