/*
 * Sets up the memory all SYLAVIO programs share. The static constructor points an M_AREA at the
 * runtime shared area, then writes its counter and version fields. It then creates a 40 KB
 * RtMemory block and exposes its base as the int pointer pData. The STS_ constants are the state
 * codes every __Process method switches on.
 */
using System.Iec61131Lib;
using SYLAVIO_APILib;

namespace SYLAVIO_Template
{
    public class CRTC
    {
        public struct M_AREA
        {
            public int inSystemCounter;
            public int inC_MajorVersion;
            public int inC_MinorVersion;
            public int inC_BuildVersion;
            
            public int Array_0_0;
            public int Array_9_9;
        }

        public const short STS_INI = 0;
        public const short STS_PRO = 1;
        public const short STS_END = 2;
        public const short STS_ERR = 3;

        /// <summary>
        /// 40 * 1024 = 40960 bytes, which is room for 10240 ints.
        /// </summary>
        public const uint DATA_BUFFER_SIZE = 1024 * 40;
        
        public unsafe static M_AREA* pMArea;

        public static RtMemory rmData;
        public unsafe static int* pData;

        static unsafe CRTC()
		{
			pMArea = (M_AREA*)(ProConOS_eCLR.cSharedArea.GetMemPtr());

			// Shared Area 초기화
			pMArea->inSystemCounter = 0;
			pMArea->inC_MajorVersion = 1;
			pMArea->inC_MinorVersion = 2;
			pMArea->inC_BuildVersion = 3;
			
			IecString80 strPath;
			strPath = new IecString80();
			strPath.s.Init("SYLAVIO_Data");
		
			// '_USR_' + 'SYLAVIO_Data' 메모리 생성
			rmData = new RtMemory(DATA_BUFFER_SIZE, (byte)(ADDRESS.RT_ADDRESS_BOTH), strPath);

			// If the named block cannot be created, the other RtMemory constructor is tried with
			// the same name. If that also fails, pData is left null.
			if (rmData.GetLastErr() != 0)
			{
				IecString80 strPathEmpty;
				strPathEmpty = new IecString80();
				strPathEmpty.s.Init("");
			
				// 고정메모리인 '_SYS_' + 'SYLAVIO_Data' 메모리 생성
			    rmData = new RtMemory(strPathEmpty, strPath);

				if (rmData.GetLastErr() != 0)
				{
					return;
				}
			}

			// memory 주소값을 void를 int형 포인터 형변환시킨 값으로 넣어줌
			pData = (int*)(rmData.GetMemPtr());
		}
        
		// 동적할당 해제
		~CRTC()
		{
		    if (rmData != null)
		    {
		        rmData.Delete();
		        rmData = null;
		    }
		}
	}
}
