/*
 * Stand-in for the private-profile functions of Windows' kernel32.dll (Mono maps kernel32.dll to
 * this libkernel32.so through TORDEREL.IXVORO.Common.dll.config). Reads real INI files: sections
 * and keys without regard to case, values trimmed, the default on a miss; backslashes in the
 * file name are taken as '/'.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s))
		s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1]))
		*--e = '\0';
	return s;
}

/* Copies the value of [section] key from the file into out (size n); returns 1 if found. */
static int lookup(const char *section, const char *key, char *out, size_t n, const char *fileName)
{
	char path[4096], line[4096];
	char *p, *s, *eq;
	int inSection = 0, found = 0;
	FILE *f;

	if (!section || !key || !fileName)
		return 0;
	snprintf(path, sizeof path, "%s", fileName);
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	f = fopen(path, "r");
	if (!f)
		return 0;
	while (!found && fgets(line, sizeof line, f)) {
		s = trim(line);
		if (*s == '[') {
			p = strchr(s, ']');
			if (p) {
				*p = '\0';
				inSection = strcasecmp(trim(s + 1), section) == 0;
			}
		} else if (inSection && *s != ';' && (eq = strchr(s, '=')) != NULL) {
			*eq = '\0';
			if (strcasecmp(trim(s), key) == 0) {
				snprintf(out, n, "%s", trim(eq + 1));
				found = 1;
			}
		}
	}
	fclose(f);
	return found;
}

int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                            char *lpReturnedString, int nSize, const char *lpFileName)
{
	if (!lpReturnedString || nSize <= 0)
		return 0;
	if (!lookup(lpAppName, lpKeyName, lpReturnedString, (size_t)nSize, lpFileName))
		snprintf(lpReturnedString, (size_t)nSize, "%s", lpDefault ? lpDefault : "");
	return (int)strlen(lpReturnedString);
}

int GetPrivateProfileInt(const char *lpAppName, const char *lpKeyName, int nDefault, const char *lpFileName)
{
	char value[256];
	if (!lookup(lpAppName, lpKeyName, value, sizeof value, lpFileName))
		return nDefault;
	return (int)strtol(value, NULL, 10);
}
