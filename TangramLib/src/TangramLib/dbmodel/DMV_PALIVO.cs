/*
 * Holds a two-column row and trims xx to 3 and nazov to 30 characters.
 */
# nullable enable

namespace TangramLib.dbmodel {
	public class DMV_PALIVO : IDTO {
		// columns
		/* 1 */ public string? xx;  // VARCHAR2(3 CHAR)
		/* 2 */ public string? nazov;  // VARCHAR2(30 CHAR)

		/// <summary>
		/// Null or short values are left as they are, so the method is safe to call more than once.
		/// </summary>
		public void Normalize() {
			if (this.xx != null && this.xx.Length > 3) {
				this.xx = this.xx.Substring(0, 3);
			}
			if (this.nazov != null && this.nazov.Length > 30) {
				this.nazov = this.nazov.Substring(0, 30);
			}
		}

	}
}
