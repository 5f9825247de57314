// Stand-in for the program's update site app.example, which can't be had here: the update feed
// (/updates/updates.xml, content type text/xml) announcing the version given on the command line,
// the details page it points to (/updates/details.htm) and the logo of the help page
// (/help/logo.png, a blank placeholder drawn at request time).
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;

namespace CatalogueServer
{
    public static class Updates
    {
        public static Response Handle(Request req, string latest)
        {
            switch (req.Path)
            {
                case "/updates/updates.xml":
                    return new Response(200, "text/xml",
                        "<?xml version=\"1.0\"?>\n<eLib-updates>\n  <latest>\n    <version>" + WebUtility.HtmlEncode(latest) +
                        "</version>\n    <details>details.htm</details>\n  </latest>\n</eLib-updates>\n");
                case "/updates/details.htm":
                    string v = WebUtility.HtmlEncode(latest);
                    return new Response(200, "text/html; charset=utf-8",
                        "<html><head><title>eLibrary " + v + "</title></head><body><h1>eLibrary " + v + "</h1>" +
                        "<p>eLibrary version " + v + " is available.</p></body></html>\n");
                case "/help/logo.png":
                    return new Response(200, "image/png", Covers.Image(new Size(96, 96), Color.White, ImageFormat.Png));
                default:
                    return Response.NotFound(req.Target);
            }
        }
    }
}
