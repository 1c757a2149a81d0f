/*
 * Page model for the index page, whose GET handler does nothing.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace TangramAppServer.Pages;

public class Index : PageModel
{
    public void OnGet()
    {
    }
}
