/*
 * Stand-in for the private-profile functions and GetDriveType of Windows' kernel32.dll (Mono maps kernel32.dll to
 * this libkernel32.so through TORDEREL.IXVORO.Common.dll.config). Reads real INI files: sections
 * and keys without regard to case, values trimmed, the default on a miss; backslashes in the
 * file name are taken as '/'.
 * GetDriveType (mapped by TORDEREL.IXVORO.BelegTransfer.exe.config) answers for the file system
 * that holds the given path, or its nearest existing parent (the installer passes the first two
 * characters of the path, e.g. "/t" of "/tmp/prog", which gives the root's file system): NFS and
 * SMB/CIFS mounts are DRIVE_REMOTE, ISO 9660 and UDF DRIVE_CDROM, tmpfs and ramfs
 * DRIVE_RAMDISK, any other DRIVE_FIXED; an empty path is DRIVE_NO_ROOT_DIR.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <libgen.h>
#include <sys/vfs.h>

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

unsigned int GetDriveType(const char *lpRootPathName)
{
	char path[4096], *p;
	struct statfs fs;
	if (!lpRootPathName || !*lpRootPathName)
		return 1; /* DRIVE_NO_ROOT_DIR */
	snprintf(path, sizeof path, "%s", lpRootPathName);
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	while (statfs(path, &fs) != 0) {
		if (strcmp(path, "/") == 0 || strcmp(path, ".") == 0)
			return 0; /* DRIVE_UNKNOWN */
		p = dirname(path);
		memmove(path, p, strlen(p) + 1);
	}
	switch ((unsigned long)fs.f_type) {
	case 0x6969:     /* NFS */
	case 0x517B:     /* SMB */
	case 0xFF534D42: /* CIFS */
	case 0xFE534D42: /* SMB2 */
		return 4;    /* DRIVE_REMOTE */
	case 0x9660:     /* ISO 9660 */
	case 0x15013346: /* UDF */
		return 5;    /* DRIVE_CDROM */
	case 0x01021994: /* tmpfs */
	case 0x858458F6: /* ramfs */
		return 6;    /* DRIVE_RAMDISK */
	default:
		return 3;    /* DRIVE_FIXED */
	}
}
