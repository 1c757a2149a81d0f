/*
 * Looks up the archived e-invoice file path for a document in the FAPIMPORT table, then either
 * returns the file's XML text or parses it and returns one decoded embedded attachment. Both
 * methods open their own Sql connection using the schema given to the constructor, check that the
 * database row and the file exist, and throw before reading anything if either is missing. No call
 * order is required between the two methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipelines;
using System.Net.Http.Json;
using System.Text.Json;
using System.Xml.Serialization;
using TangramLib.core;
using TangramLib.db;
using System.Threading.Tasks;

namespace TangramAppServer.EInvoiceSK
{
    public class EInvoiceFiles
    {
        /// <summary>
        /// Schema name passed to every Sql connection opened here; null when the constructor gets
        /// no argument.
        /// </summary>
        string _schema;

        public EInvoiceFiles(string schema = null)
        {
            _schema = schema;
        }

        /// <summary>
        /// Loads einvoice XML from the stored archive file.
        /// </summary>
        /// <param name="docid">ID of document</param>
        /// <returns>XML</returns>
        /// <exception cref="KeyNotFoundException">If record not found in database</exception>
        /// <exception cref="FileNotFoundException">If file not found in storage</exception>
        public async Task<string> LoadXml(string docid)
        {
            using (Sql db = new Sql(_schema))
            {
                Map param = new Map() { { "id", docid } };
                // A missing FAPIMPORT row gives null, which becomes a KeyNotFoundException below;
                // the stored value is used directly as a file path.
                var filename = await db.FindStringAsync("SELECT archivefile FROM FAPIMPORT WHERE xx=:id", param);
                if (filename == null)
                    throw new KeyNotFoundException("Archive file name not found in database, doc=" + docid);
                if (!File.Exists(filename))
                    throw new FileNotFoundException("Archive file not found: " + filename);
                try
                {
                    return await File.ReadAllTextAsync(filename);
                }
                catch (Exception ex)
                {
                    // Wraps any read error so the message names the file, keeping the original
                    // error as the inner exception.
                    throw new Exception("Error reading file " + filename, ex);
                }
            }
        }

        /// <summary>
        /// Parses the archived XML into the invoice model instead of returning raw text, and
        /// returns one attachment decoded from base64.
        /// </summary>
        public async Task<ResultAttachment> LoadAttachment(string docid, string attid)
        {
            using (Sql db = new Sql(_schema))
            {
                Map param = new Map() { { "id", docid } };
                var filename = await db.FindStringAsync("SELECT archivefile FROM FAPIMPORT WHERE xx=:id", param);
                if (filename == null)
                    throw new KeyNotFoundException("Archive file name not found in database, doc=" + docid);
                if (!File.Exists(filename))
                    throw new FileNotFoundException("Archive file not found: " + filename);
                var model = await EinvoiceImport.ParseXmlFile(filename);
                if (model.AdditionalDocumentReference.Count == 0)
                    throw new Exception("XML súbor neobsahuje žiadne prílohy: " + filename);
                // When no reference has an ID equal to attid, the first reference is used, so an
                // unknown attid such as "9" still returns attachment one instead of failing.
                var att = model.AdditionalDocumentReference.Find(e => e.ID.Value == attid) ?? model.AdditionalDocumentReference[0];
                var binary = att.Attachment?.EmbeddedDocumentBinaryObject;
                if (binary == null)
                    throw new Exception("Embedded Document Binary element not found in XML file");
                // Throws FormatException if the element text is not valid base64.
                var content = Convert.FromBase64String(binary.Value);
                return new ResultAttachment(binary.Mime, binary.Filename, content);
            }
        }
    }

    public record ResultAttachment(string Mime, string Filename, byte[] Content);
}
