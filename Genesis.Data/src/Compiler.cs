namespace Genesis
{
    using System;

	[Flags]
	public enum ConfigFlag
	{
        /// <summary>
        /// Flags values combine bitwise; None means no correction.
        /// </summary>
        None = 0x0,
		/// <summary>
		/// Sun Lava and Pit Exiles passability correction.
		/// </summary>
		SLPE = 0x1,
		/// <summary>
		/// The pattern editor's buttons show their letters.
		/// </summary>
		ShowAllLetters = 0x2,
	}

	public delegate void CompilePieceCallback(CompilePiece piece, CompileEventArgs e);
}
