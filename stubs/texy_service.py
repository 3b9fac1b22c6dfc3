#!/usr/bin/env python3
"""Stand-in for the public Texy conversion service, which can't be reached from here.

An XML-RPC server on 127.0.0.1, port from the command line: texy1.toHtml(base64 text, struct settings)
answers base64 XHTML, texy1.version() its own name and version. It converts only a small subset of the
markup, from the text and settings it is sent: paragraphs (none with singleLine), **strong**, *em*,
"text":url links, reference lines "[name]: url" and "[*name*]: url .(alt)" used as "text":[name] and
[*name*] (left as text when linkModule.allowed.references is false), and linkModule.root and
imageModule.root before relative URLs.
Usage: python3 stubs/texy_service.py PORT
"""
import html
import re
import sys
from xmlrpc.server import SimpleXMLRPCServer

VERSION = "texy-stand-in 1.0"

LINK_REFERENCE = re.compile(r'^\[([^\]*][^\]]*)\]:\s+(\S+)')
IMAGE_REFERENCE = re.compile(r'^\[\*([^\]*]+)\*\]:\s+(\S+)(?:.*\.\(([^)]*)\))?')
INLINE = re.compile(r'\[\*([^\]*]+)\*\]|"([^"]+)":(\[[^\]]+\]|\S*[^\s.,;:!?])|\*\*(.+?)\*\*|\*([^*\s][^*]*?)\*')
ABSOLUTE = re.compile(r'^([a-z][a-z0-9+.-]*:|[/#?])', re.I)


def rooted(url, root):
    return url if not root or ABSOLUTE.match(url) else root.rstrip("/") + "/" + url


def to_html(text, settings):
    links, images, lines = {}, {}, []
    references = settings.get("linkModule.allowed.references", True)
    for line in text.replace("\r\n", "\n").split("\n"):
        image = references and IMAGE_REFERENCE.match(line)
        link = references and LINK_REFERENCE.match(line)
        if image:
            images[image.group(1)] = (image.group(2), image.group(3))
        elif link:
            links[link.group(1)] = link.group(2)
        else:
            lines.append(line)

    def inline(source):
        out, position = [], 0
        for match in INLINE.finditer(source):
            out.append(html.escape(source[position:match.start()], quote=False))
            position = match.end()
            image, label, target, strong, em = match.groups()
            if strong is not None:
                out.append("<strong>%s</strong>" % inline(strong))
            elif em is not None:
                out.append("<em>%s</em>" % inline(em))
            elif image is not None:
                url, alt = images.get(image, (None, None))
                out.append('<img src="%s" alt="%s" />' % (
                    html.escape(rooted(url, settings.get("imageModule.root"))),
                    html.escape(alt or settings.get("imageModule.defaultAlt") or ""))
                    if url else html.escape(match.group(0), quote=False))
            else:
                url = links.get(target[1:-1]) if target.startswith("[") else target
                out.append('<a href="%s">%s</a>' % (html.escape(rooted(url, settings.get("linkModule.root"))), inline(label))
                           if url else html.escape(match.group(0), quote=False))
        out.append(html.escape(source[position:], quote=False))
        return "".join(out)

    body = "\n".join(lines).strip()
    if settings.get("singleLine"):
        return inline(body)
    blocks = [block.strip() for block in re.split(r"\n[ \t]*\n", body) if block.strip()]
    return "\n".join("<p>%s</p>" % inline(block) for block in blocks)


def main():
    server = SimpleXMLRPCServer(("127.0.0.1", int(sys.argv[1])), logRequests=False, use_builtin_types=True)
    server.register_function(lambda text, settings: to_html(text.decode("utf-8"), settings).encode("utf-8"),
                             "texy1.toHtml")
    server.register_function(lambda: VERSION, "texy1.version")
    server.serve_forever()


if __name__ == "__main__":
    main()
