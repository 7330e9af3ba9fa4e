/* UTF-16 strings from .NET (char*) as UTF-8, for the stand-ins in this folder. */
#include <stdlib.h>

/* A new block from malloc; a null string gives "". */
static char *utf8(const unsigned short *w)
{
    size_t n = 0;
    while (w && w[n]) n++;
    unsigned char *s = malloc(3 * n + 1), *o = s;
    for (size_t i = 0; i < n; i++) {
        unsigned c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *o++ = c;
        else {
            if (c < 0x800) *o++ = 0xC0 | c >> 6;
            else {
                if (c < 0x10000) *o++ = 0xE0 | c >> 12;
                else *o++ = 0xF0 | c >> 18, *o++ = 0x80 | (c >> 12 & 63);
                *o++ = 0x80 | (c >> 6 & 63);
            }
            *o++ = 0x80 | (c & 63);
        }
    }
    *o = 0;
    return (char *)s;
}
