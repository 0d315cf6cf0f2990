/* Stand-in for the Windows CE device's coredll.dll, which is not on these machines: it exports
   only SHGetSpecialFolderPath and answers with the device's folder paths, which the program, run
   on Linux, takes as names relative to the folder it is started in. */
#include <string.h>

#define CSIDL_PROGRAMS 0x0002
#define CSIDL_DESKTOPDIRECTORY 0x0010

int SHGetSpecialFolderPath(void *hwndOwner, char *lpszPath, int nFolder, int fCreate)
{
   if(nFolder == CSIDL_PROGRAMS)
      strcpy(lpszPath, "\\Windows\\Start Menu\\Programs");
   else if(nFolder == CSIDL_DESKTOPDIRECTORY)
      strcpy(lpszPath, "\\Windows\\Desktop");
   else
      return 0;
   return 1;
}
