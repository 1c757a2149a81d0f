/*
 * Holds one four-column row of a date, two int bounds and a decimal, and has no Normalize step.
 */
using System;

# nullable enable

namespace TangramLib.dbmodel {
	public class DMV_SADZO : IDTO {
		// columns
		/* 1 */ public DateOnly? platnost;  // DATE
		/* 2 */ public int? objem_od;  // NUMBER(6,0)
		/* 3 */ public int? objem_do;  // NUMBER(6,0)
		/* 4 */ public decimal? sadzba;  // NUMBER(7,3)
	}
}
