/*
 * Stand-in for the smart-card library DVCCSABase002.DLL (a device; not part of the product).
 * Built into run/libDVCCSABase002.so and reached through the <dllmap> in
 * TORDEREL.IXVORO.Http.dll.config. The "card" is a certificate file:
 *
 *   Setting: environment variable IXVORO_SMARTCARD_CERT = path of the card's authentication
 *   certificate as DER (X.509). Unset, or the file unreadable, means no card in the reader.
 *   A test certificate ships as stubs/native/smartcard-test.der.
 *
 * Exports (all return 0 on success, otherwise an error code below):
 *   DVCCSAbase_ReadCertificates  as imported by Certifications_ (001): copies the certificate into
 *                                certificateOut and sets *certificateOutLength to its size.
 *   DVCCSAbase_UniversalFunction function codes of ScFunction.UniversalFunctions: CheckPin (1)
 *                                succeeds when a card is present (the PIN counts as entered on
 *                                the reader); IsPinInCache (0x18) writes 1 (card) or 0 to out[0].
 *                                int (uint function, byte[] in, uint inLength, byte[] out, ref uint outLength)
 *   DVCCSAbase_GetCardName       the card id: the certificate's serial number as upper-case hex,
 *                                zero-terminated (ScFunction.BufferLengths.CardName = 256 bytes).
 *                                int (byte[] name, ref uint nameLength)
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define SC_OK 0
#define SC_NO_CARD 1
#define SC_BUFFER_TOO_SMALL 2
#define SC_BAD_CERTIFICATE 3
#define SC_NOT_SUPPORTED 4

#define MAX_CERT 4096

/* Reads the card's certificate into buf; returns its length, or -1 when there is no card. */
static long read_card(uint8_t *buf, size_t size)
{
    const char *path = getenv("IXVORO_SMARTCARD_CERT");
    FILE *f;
    size_t n;
    if (path == NULL || *path == '\0' || (f = fopen(path, "rb")) == NULL)
        return -1;
    n = fread(buf, 1, size, f);
    if (fgetc(f) != EOF)
        n = size + 1; /* larger than the buffer */
    fclose(f);
    return n == 0 ? -1 : (long)n;
}

/* One DER element at p (n bytes left): returns its tag and sets header and content length. */
static int der(const uint8_t *p, size_t n, size_t *hdr, size_t *len)
{
    size_t l, h = 2;
    if (n < 2)
        return -1;
    l = p[1];
    if (l & 0x80) {
        int k = l & 0x7f, i;
        if (k < 1 || k > 4 || n < 2 + (size_t)k)
            return -1;
        for (l = 0, i = 0; i < k; i++)
            l = (l << 8) | p[2 + i];
        h += k;
    }
    if (h + l > n)
        return -1;
    *hdr = h;
    *len = l;
    return p[0];
}

int DVCCSAbase_ReadCertificates(uint8_t certificateHierarchy, uint8_t certificateType,
                                uint8_t certificateStructVersion, int32_t certificateConvert,
                                const uint8_t *certificateIn, uint32_t certificateInLength,
                                uint8_t *certificateOut, uint32_t *certificateOutLength)
{
    uint8_t buf[MAX_CERT];
    long n = read_card(buf, sizeof buf);
    long i;
    if (n < 0)
        return SC_NO_CARD;
    if (certificateOut == NULL || certificateOutLength == NULL || (size_t)n > *certificateOutLength)
        return SC_BUFFER_TOO_SMALL;
    for (i = 0; i < n; i++)
        certificateOut[i] = buf[i];
    *certificateOutLength = (uint32_t)n;
    return SC_OK;
}

int DVCCSAbase_UniversalFunction(uint32_t function, const uint8_t *in, uint32_t inLength,
                                 uint8_t *out, uint32_t *outLength)
{
    uint8_t buf[MAX_CERT];
    int card = read_card(buf, sizeof buf) > 0;
    switch (function) {
    case 1: /* CheckPin */
        return card ? SC_OK : SC_NO_CARD;
    case 0x18: /* IsPinInCache */
        if (out == NULL || outLength == NULL || *outLength < 1)
            return SC_BUFFER_TOO_SMALL;
        out[0] = (uint8_t)card;
        *outLength = 1;
        return SC_OK;
    default:
        return SC_NOT_SUPPORTED;
    }
}

int DVCCSAbase_GetCardName(uint8_t *name, uint32_t *nameLength)
{
    static const char hex[] = "0123456789ABCDEF";
    uint8_t buf[MAX_CERT];
    long n = read_card(buf, sizeof buf);
    size_t h, l, pos, i;
    const uint8_t *p;
    if (n < 0)
        return SC_NO_CARD;
    /* Certificate SEQUENCE -> tbsCertificate SEQUENCE -> [0] version (optional) -> serial INTEGER */
    if ((size_t)n > sizeof buf || der(buf, n, &h, &l) != 0x30)
        return SC_BAD_CERTIFICATE;
    p = buf + h;
    if (der(p, l, &h, &l) != 0x30)
        return SC_BAD_CERTIFICATE;
    p += h;
    pos = l;
    if (der(p, pos, &h, &l) == 0xA0) {
        p += h + l;
        pos -= h + l;
    }
    if (der(p, pos, &h, &l) != 0x02)
        return SC_BAD_CERTIFICATE;
    p += h;
    if (l > 1 && p[0] == 0) { /* sign byte */
        p++;
        l--;
    }
    if (name == NULL || nameLength == NULL || *nameLength < 2 * l + 1)
        return SC_BUFFER_TOO_SMALL;
    for (i = 0; i < l; i++) {
        name[2 * i] = hex[p[i] >> 4];
        name[2 * i + 1] = hex[p[i] & 15];
    }
    name[2 * l] = 0;
    *nameLength = (uint32_t)(2 * l);
    return SC_OK;
}
