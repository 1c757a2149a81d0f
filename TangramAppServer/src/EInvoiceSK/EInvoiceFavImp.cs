/*
 * Imports issued-invoice XML files from the configured directory. Each *.xml file in the
 * directory's top level is parsed by EinvoiceImport.ParseXmlFile, logged, and deleted once parsing
 * succeeds. A failing file is logged, counted, and left in place. The returned EInvoiceResult
 * counts successes and failures.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using TangramAppServer.Core;
using TangramLib.core;
using TangramLib.db;

namespace TangramAppServer.EInvoiceSK;

public class EInvoiceFavImp
    {
    private string mySchema;

    public EInvoiceFavImp( string schema = null )
        {
        mySchema = schema;
        }

    public async Task<EInvoiceResult> ImportFiles( LogBuilder log )
        {
        using var sql = new Sql( mySchema );

        var cfg = await new ConfigEInvoice( mySchema ).LoadAsync();

        // A missing setting or a missing directory throws, so the caller gets an exception instead
        // of counts.
        if( string.IsNullOrEmpty( cfg.EfaFavDir ))
            throw new Exception( "Schéma " + mySchema + ", konfigurácia e-faktúr, nezadaný adresár pre import do vydaných faktúr" );
        
        string directory = cfg.EfaFavDir;

        if( !Directory.Exists( directory ))
            throw new Exception( "Vstupný adresár nenájdený: " + directory );

        string text = "Vydané faktúry, import XML súborov z " + directory;
        log.AddWithTime( text );
        var result = new EInvoiceResult( text );

        var files = Directory.GetFiles( directory, "*.xml" );
        // With no files, a new result carrying only a message is returned instead of the one
        // created above.
        if( files.Length == 0 )
            {
            log.Add( "- nenájdený žiaden XML súbor" );
            return new EInvoiceResult( "Nenájdený žiaden XML súbor v adresári " + directory );
            }

        foreach( var file in files )
            {
            log.Add( "- import súboru " + file );

            var ok = await ImportFile( sql, file, log );
            if( ok )
                result.CountOk++;
            else
                result.CountErr++;
            }

        log.AddWithTime( "Vydané faktúry, import XML súborov dokončený" );
        return result;
        }

    /// <summary>
    /// Returns false instead of throwing, so one bad file does not stop the loop. The file is
    /// deleted only after ParseXmlFile has succeeded.
    /// </summary>
    static async Task<bool> ImportFile( Sql sql, string filename, LogBuilder log )
        {
        try
            {
            var invoice = await EinvoiceImport.ParseXmlFile( filename );

            log.Add( "- vytvorená faktúra " + ( invoice.ID.Value ?? string.Empty ) );

            File.Delete( filename );
            return true;
            }
        catch( Exception ex )
            {
            log.Add( " - " + Exceptions.FormatMessage( ex ) );
            return false;
            }
        }
    }
