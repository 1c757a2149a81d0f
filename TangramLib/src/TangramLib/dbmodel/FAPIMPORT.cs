/*
 * Holds one record of ten public fields and a Normalize method that cuts each of its nine string
 * fields to a fixed length in place; xid, the only non-string field, is left untouched.
 */
using System;
using TangramLib.dbmodel;

namespace TangramLib.dbmodel
{
	public class FAPIMPORT : IDTO
	{
	    public string xx;
	    public string xh;
	    public string xio;
	    public DateTime? xid;
	    public string agent;
	    public string sender;
	    public string created;
	    public string confirmed;
	    public string archivefile;
	    public string log;
	
	    
		// Obmedzuje dĺžku polí tak aby sa zmestili do columnu v DB
		public void Normalize()
		{
			 // xx allows 64 characters here, four times the 16 used for xx in EXTDOKH, EXTDOKR and
			 // FAP.
			 if(this.xx != null && this.xx.Length > 64)
			 {
				 this.xx = this.xx.Substring(0, 64);
			 }
			 if(this.xh != null && this.xh.Length > 16)
			 {
				 this.xh = this.xh.Substring(0, 16);
			 }
			 if(this.xio != null && this.xio.Length > 30)
			 {
				 this.xio = this.xio.Substring(0, 30);
			 }
			 if(this.agent != null && this.agent.Length > 32)
			 {
				 this.agent = this.agent.Substring(0, 32);
			 }
			 if(this.sender != null && this.sender.Length > 32)
			 {
				 this.sender = this.sender.Substring(0, 32);
			 }
			 // created and confirmed are strings, not dates, so they are only cut to 24 characters
			 // and are never parsed or checked.
			 if(this.created != null && this.created.Length > 24)
			 {
				 this.created = this.created.Substring(0, 24);
			 }
			 if(this.confirmed != null && this.confirmed.Length > 24)
			 {
				 this.confirmed = this.confirmed.Substring(0, 24);
			 }
			 if(this.archivefile != null && this.archivefile.Length > 200)
			 {
				 this.archivefile = this.archivefile.Substring(0, 200);
			 }
			 if(this.log != null && this.log.Length > 2000)
			 {
				 this.log = this.log.Substring(0, 2000);
			 }
		}
		
	}
}
