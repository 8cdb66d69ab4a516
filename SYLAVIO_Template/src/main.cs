/*
 * Reads a CSV file line by line into the shared int block, and defines nine state-machine programs
 * that the runtime calls with a state code. FileAccesser wraps one runtime file slot. Open must
 * succeed before Read or ReadLine return data, ReadLine keeps its own file position between calls,
 * and Close gives the slot back. Spilit and SpilitEx cut a line at a delimiter byte by writing
 * zeros into the line itself. In its init state SYLAVIO_Program_01 uses these to fill CRTC.pData
 * with rows of ten ints, then copies two cells into the shared M_AREA on each process call.
 * Programs 02 to 09 only return state codes.
 */
using System;
using System.Iec61131Lib;
using Eclr;

using SYLAVIO_APILib;

namespace SYLAVIO_Template
{
	////////////////////////////////////////////////////////////
	////// File Access Class
	////////////////////////////////////////////////////////////
	public class FileAccesser
	{
		/// <summary>
		/// Path given to the constructor, held as an IEC string for the runtime open call.
		/// </summary>
		IecString80 fileName;

		/// <summary>
		/// 현재 Object에 해당하는 파일의 FILE 포인터
		/// </summary>
		Eclr.File _fp = null;

		/// <summary>
		/// ReadLine이 다음에 읽을 파일 위치
		/// </summary>
		uint readStartIndex = 0;

		/// <summary>
		/// The constructor only reserves a free file slot; nothing is opened until Open is called.
		/// </summary>
		public FileAccesser(string path)
		{
			fileName = new IecString80();
			fileName.s.Init(path);
			_fp = Eclr.File.GetFreeFileSlot();
		}

		/// <summary>
		///  파일 open 상태 확인
		/// </summary>
		/// <returns></returns>
		bool IsOpened()
		{
			// Only the slot reference is checked. The result is true whenever a slot is held, even
			// before Open, and false once Open fails or Close succeeds.
			if (_fp == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Ends the field by writing a zero byte at beforeLength in the source buffer, which
		/// overwrites the delimiter or the byte after the text. It then copies from startIndex up
		/// to that zero into a new dst, so the caller's string changes in place. preLength comes
		/// back exactly as passed.
		/// </summary>
		private static unsafe int ExtractIecString(ref IecString80 dst, int startIndex, int preLength, byte* pSrc, int beforeLength)
		{
			dst = new IecString80();

			// 비교시 가장 마지막 배열은 (구분자 + Null) 이므로 구분자가 0이 아닐 경우 강제적으로 '0' 을 넣어줌
			pSrc[beforeLength] = 0;

			// 문자열 복사
			IecStringEx.Copy(&pSrc[startIndex], ref dst.s);

			return preLength;
		}

		/// <summary>
		/// 파일 open
		/// </summary>
		/// <returns></returns>
		public unsafe bool Open()
		{
			// 처음부터 다룸
			if (!_fp.Open(fileName.s.GetIecString(), (ushort)1))
			{
				// 읽기 전용 파일 오픈
				if (!_fp.Open(fileName.s.GetIecString(), (ushort)0))
				{
					// 동적 할당 해제
					fileName.rctor();

					// 파일 열리지 않음, 슬롯 반환
					_fp.IsReserved = false;
					// Releasing the slot and nulling _fp makes IsOpened false, so later Read and
					// ReadLine calls return empty results.
					_fp.IsUsed = false;
					_fp = null;
					return false;
				}
			}

			// Reached when either the first open mode or the read-only fallback succeeded.
			return true;
		}
        
        /// <summary>
        /// 파일 클로즈
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // inline 으로 할 시 ptr->IsUsed = false 가 되어도 thread safe가 보장되지 않기 때문에 변수에 담아서 함수로 처리
            if (_fp != null)
            {
				// The slot is released only when the runtime close succeeds. Otherwise _fp is kept
				// and false is returned, the same result as when nothing is open.
				if(_fp.Close())
				{
					_fp.IsReserved = false;
					_fp.IsUsed = false;
					_fp = null;
					return true;
				}
            }

            return false;
        }

        /// <summary>
        /// 파일 읽기
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public unsafe IecString80 Read(uint startIndex, uint length)
        {
            short readLength = 0;
            IecString80 buf;
			
            buf = new IecString80();
            buf.s.currentLength = 0;

            if (IsOpened() == false)
                return buf;

            // A request longer than the buffer capacity returns an empty string rather than a
            // partial read.
            if (length > buf.s.maximumLength)
                return buf;

			// Reads up to length bytes from the absolute offset startIndex. This neither uses nor
			// moves the ReadLine position, and the byte count becomes the string length.
			readLength = (short)_fp.Read(buf.s.GetIecString(), startIndex, length);

            // 리턴
            buf.s.currentLength = readLength;
            return buf;
        }

        /// <summary>
        /// 현재 Poiner에서 Line(CR) 맨 끝까지 읽은 후 길이값을 리턴
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public unsafe int ReadLine(ref IecString80 buffer)
        {
			IecString80 tempBuf;
            uint readLength = 0;
            int readBufferIndex = 0;

			if (IsOpened() == false)
				return 0;

            // A fresh buffer is built on each call, so whatever the caller passed in is dropped.
            buffer = new IecString80();
			tempBuf = new IecString80();
            
            // Reads one byte per pass from readStartIndex. Bytes past the buffer capacity are
            // still consumed but not stored, so an over-long line is cut and the next call starts
            // at the following line.
            while (readBufferIndex <= buffer.s.maximumLength)
            {
                // 1 Byte 문자 읽기
                readLength = (uint)_fp.Read(tempBuf.s.GetIecString(), readStartIndex, 1);

                // 읽은 길이가 0 일경우
                if (readLength == 0)
                    break;

				// The position advances only by bytes actually read; at end of file the read
				// returns 0 and the loop stops without moving it.
				readStartIndex += readLength;

                // 읽은 문자가 CR 일 경우
                if (*tempBuf.s.GetIecString() == 13)
                {
					// LF 시작값 찾기 위해 한번 더 읽기
                    readLength = (uint)_fp.Read(tempBuf.s.GetIecString(), readStartIndex, 1);
                    
					// LF 이면 읽기를 종료 시킴
					if (*tempBuf.s.GetIecString() == 10)
					{
						// Only CR followed by LF ends a line, and both bytes are consumed. If CR
						// is followed by any other byte, the position is not moved past that byte:
						// CR is stored and the byte is read again on the next pass. A lone LF is
						// kept as text.
						readStartIndex += readLength;
                        break;
					}

					// LF 가 아니면 CR 을 넣고, 읽은 문자는 다음에 다시 읽음
					*tempBuf.s.GetIecString() = 13;
                }

                // 버퍼에 읽은 문자를 넣어줌 (최대 길이를 넘는 문자는 버림)
				if (readBufferIndex < buffer.s.maximumLength)
					buffer.s.GetIecString()[readBufferIndex++] = *tempBuf.s.GetIecString();
            }

			// 마지막 길이에 NULL 문자 넣어줌
			buffer.s.GetIecString()[readBufferIndex] = 0;
			// Example: for 12,34 followed by CR LF, five bytes are stored, the length becomes 5
			// and the position moves 7 bytes.
			buffer.s.currentLength = (short)readBufferIndex;
			
			// Returns 0 at end of file and also for an empty line. SYLAVIO_Program_01.On_Init
			// treats both as the end of data.
			return buffer.s.currentLength;
        }

        /// <summary>
        /// 분할 기능
        /// </summary>
        /// <param name="csvStr"></param>
        /// <param name="split"></param>
        /// <param name="str"></param>
        /// <param name="arraySize"></param>
        /// <returns></returns>
        public unsafe bool Spilit(IecString80 csvStr, byte split, ref IecString80[] str, int arraySize)
        {
            // spilitPositionPoint is where the current field starts and arrayCount is how many
            // fields are finished. str is replaced by a new array, so arraySize must be at least 1
            // to give the last field a slot.
            int spilitPositionPoint = 0;

            int arrayCount = 0;
            int preLength = 0;

            // 로컬 변수에 쌓는다 NOT에러 방지
			byte* pStr = csvStr.s.GetIecString();

            // Array 초기화 (기존 Array는 파괴됨)
            str = new IecString80[arraySize];
            
			// 가져온 문자열 길이만큼 처리할 경우
            for (int pCsvLength = 0; pCsvLength < csvStr.s.currentLength && arrayCount < arraySize - 1; pCsvLength++)
			{
				// 구분자를 만났을 경우 처리
				if (pStr[pCsvLength] == split)
				{
					if (arrayCount != 0)
						preLength += (str[arrayCount - 1].s.currentLength + 1);   // null 1 byte

					// Each delimiter closes the field before it, and that delimiter byte in csvStr
					// becomes a zero.
					preLength = ExtractIecString(ref str[arrayCount], spilitPositionPoint, preLength, pStr, pCsvLength);

					// start Index는 구분자가 나온위치 +1 로 이전함
					spilitPositionPoint = pCsvLength + 1;
					arrayCount++;
				}
			}

            // 마지막 문자열 처리시 ( 마지막 array length 구하기 )
            preLength = 0;

            if (arrayCount != 0)
                preLength += (str[arrayCount - 1].s.currentLength + 1);   // null 1 byte

            // Whatever follows the last delimiter taken becomes the final field. The loop stops
            // once arrayCount reaches arraySize - 1, so extra delimiters stay inside that field:
            // with arraySize 2, a,b,c gives a and b,c. With arraySize 10, 1,2,3 gives three fields
            // and str[3] to str[9] stay null. A line without delimiters gives one field.
            preLength = ExtractIecString(ref str[arrayCount], spilitPositionPoint, preLength, pStr, csvStr.s.currentLength);

            // The result is always true; callers find missing fields by their null entries.
            return true;
        }

		/// <summary>
		/// Point번째만 가져오는 스필릿 방법
		/// </summary>
		/// <param name="csvStr"></param>
		/// <param name="split"></param>
		/// <param name="GetData"></param>
		/// <param name="arraySize"></param>
		/// <param name="Point"></param>
		/// <returns></returns>
		public unsafe bool SpilitEx(IecString80 csvStr, byte split, ref IecString80 GetData, int arraySize, int Point)
		{
			int spilitPositionPoint = 0;
			int arrayCount = 0;
			int preLength = 0;
			byte* pStr = csvStr.s.GetIecString();
			IecString80[] str = new IecString80[arraySize];

			// Point is checked before any splitting, so an out-of-range index returns false and
			// leaves csvStr untouched.
			if (Point < 0 || Point >= arraySize)
				return false;

			// 가져온 문자열 길이만큼 분할
			for (int pCsvLength = 0; pCsvLength < csvStr.s.currentLength && arrayCount < arraySize - 1; pCsvLength++)
			{
				// 구분자를 만났을 경우 처리
				if (pStr[pCsvLength] == split)
				{
					if (arrayCount != 0)
						preLength += (str[arrayCount - 1].s.currentLength + 1);   // null 1 byte

					preLength = ExtractIecString(ref str[arrayCount], spilitPositionPoint, preLength, pStr, pCsvLength);

					spilitPositionPoint = pCsvLength + 1;
					arrayCount++;
				}
			}

			// 마지막 문자열 처리
			preLength = 0;

			if (arrayCount != 0)
				preLength += (str[arrayCount - 1].s.currentLength + 1);   // null 1 byte

			// Splitting matches Spilit but goes into a local array, and only the field at Point
			// reaches the caller. For 1,2,3 with arraySize 10, Point 1 gives 2, while Point 5
			// gives null even though true is returned.
			preLength = ExtractIecString(ref str[arrayCount], spilitPositionPoint, preLength, pStr, csvStr.s.currentLength);

			// Point번째 값만 돌려줌
			GetData = str[Point];
			return true;
		}
	
		/// <summary>
		/// Counts bytes before the first zero, scanning at most 80, so a buffer with no zero in its
		/// first 80 bytes gives 80.
		/// </summary>
		public static unsafe short GetStrLength(byte * pVal)
		{
		    short len = 0;

		    for (int i = 0; i < 80; i++)
		    {
		        if (*pVal == 0)
		        {
		            break;
		        }

		        len++;
		        pVal++;
		    }

		    return len;
		}
	}

	////////////////////////////////////////////////////////////
	////// CSV Command Template
	////////////////////////////////////////////////////////////
	[FUNCTION("INT")]
	public class SYLAVIO_Program_01
	{
		/// <summary>
		/// Columns per CSV row, which is also the row stride in CRTC.pData.
		/// </summary>
		public static int arraySize = 10;
		
		/// <summary>
		/// // Data 구조의 row, column 으로 배열 형태로 바꿈
		/// </summary>
		/// <param name="Arr1"></param>
		/// <param name="Arr2"></param>
		/// <param name="Array2Size"></param>
		/// <returns></returns>
		static unsafe int Convert2DArray(int Arr1, int Arr2, int Array2Size)
		{
			// Row-major lookup: row Arr1 and column Arr2 map to Arr1 * Array2Size + Arr2, so (9,
			// 9, 10) reads pData[99].
			return CRTC.pData[Arr1 * Array2Size + Arr2];
		}

		/// <summary>
		/// Returns the handler's next state for the given state code. A code that is not one of the
		/// four STS_ values gives 99.
		/// </summary>
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Loads the CSV into CRTC.pData and returns STS_PRO, even when the file could not be
		/// opened or was empty.
		/// </summary>
		static unsafe short On_Init()
		{
			short next_state = CRTC.STS_INI;

			// Parsing
			int CSVIndex = 0;
			int tempCsvLength;
			IecString80 bufLine = new IecString80();
			bufLine.s.Init("");
			IecString80 bufFormat = new IecString80();
			// Format string StoI uses to turn each field into an integer.
			bufFormat.s.Init("%d");

			IecString80[] SpiData = new IecString80[arraySize];
			FileAccesser FileAcc = new FileAccesser("C:\\Work\\SYLAVIO_Test.csv");

			// If opening fails, ReadLine returns 0 on the first pass and no rows are stored.
			FileAcc.Open();

			// 한 Line 씩 읽어서 csv 문자열을 분할해서 Data_Global_Area 에 저장
			while (true)
			{
				// 공유 메모리 크기를 넘는 Line 은 저장하지 않음
				if ((CSVIndex + 1) * arraySize > (int)(CRTC.DATA_BUFFER_SIZE / sizeof(int)))
					break;

				// The check above admits a row while (row + 1) * 10 fits in 40960 / 4 = 10240
				// ints. At most 1024 rows are therefore loaded, and later lines are never read. An
				// empty line ends loading just like end of file.
				tempCsvLength = FileAcc.ReadLine(ref bufLine);

				// Line 이 없을 시
				if (tempCsvLength <= 0)
					break;

				// Spilit puts zeros into bufLine and fills SpiData with up to ten fields, the
				// tenth holding the rest of the line. Columns that are absent stay null and are
				// stored as 0 below.
				FileAcc.Spilit(bufLine, (byte)',',
					ref SpiData, arraySize);

				// 형변환
				for (int i = 0; i < arraySize; i++)
				{
					// 없는 필드는 0
					CRTC.pData[CSVIndex * arraySize + i] = (SpiData[i] == null) ? 0 : (int)(Eclr.Helper.StoI(SpiData[i].s.GetIecString(), bufFormat.s.GetIecString()));
				}

				// The next row starts arraySize ints further on in pData.
				CSVIndex++;
			}

			// Releases the file slot; FileAcc is not used again.
			FileAcc.Close();

			next_state = CRTC.STS_PRO;

			return next_state;
		}

		/// <summary>
		/// On each process call, cells (0,0) and (9,9), which are pData[0] and pData[99], are
		/// copied into the shared M_AREA, where other code can read them.
		/// </summary>
		static unsafe short On_Process()
		{
			short next_state = CRTC.STS_PRO;


			// 구조체 형변환
			(*CRTC.pMArea).Array_0_0 = Convert2DArray(0, 0, arraySize);
			(*CRTC.pMArea).Array_9_9 = Convert2DArray(9, 9, arraySize);
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}

	/// <summary>
	/// Same state dispatch as SYLAVIO_Program_01 but with empty handlers. On_Init returns STS_INI,
	/// so the program stays in its init state unless a different code is passed in.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_02
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, not STS_PRO, so this program does not advance by itself.
		/// </summary>
		static short On_Init()
		{
			short next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}

	/// <summary>
	/// Same dispatch and empty handlers as SYLAVIO_Program_02; an unknown state code returns 99.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_03
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, so this program remains in its init state.
		/// </summary>
		static short On_Init()
		{
			short next_state;
			next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}

	/// <summary>
	/// Same dispatch and empty handlers as SYLAVIO_Program_02; an unknown state code returns 99.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_04
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, so this program remains in its init state.
		/// </summary>
		static short On_Init()
		{
			short next_state;

			next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}

	/// <summary>
	/// Same dispatch and empty handlers as SYLAVIO_Program_02; an unknown state code returns 99.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_05
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, so this program remains in its init state.
		/// </summary>
		static short On_Init()
		{
			short next_state;

			next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}

	/// <summary>
	/// Same dispatch and empty handlers as SYLAVIO_Program_02; an unknown state code returns 99.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_06
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, so this program remains in its init state.
		/// </summary>
		static short On_Init()
		{
			short next_state;

			next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}

	/// <summary>
	/// Same dispatch and empty handlers as SYLAVIO_Program_02; an unknown state code returns 99.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_07
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, so this program remains in its init state.
		/// </summary>
		static short On_Init()
		{
			short next_state;

			next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}

	/// <summary>
	/// Same dispatch and empty handlers as SYLAVIO_Program_02; an unknown state code returns 99.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_08
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, so this program remains in its init state.
		/// </summary>
		static short On_Init()
		{
			short next_state;

			next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}


	/// <summary>
	/// Same dispatch and empty handlers as SYLAVIO_Program_02; an unknown state code returns 99.
	/// </summary>
	[FUNCTION("INT")]
	public class SYLAVIO_Program_09
	{
		public static short __Process([VAR_INPUT("INT")] short inState)
		{
			short next_state = 99;

			switch (inState)
			{
				case CRTC.STS_INI:
					next_state = On_Init();
					break;
				case CRTC.STS_PRO:
					next_state = On_Process();
					break;
				case CRTC.STS_END:
					next_state = On_End();
					break;
				case CRTC.STS_ERR:
					next_state = On_Err();
					break;
			}

			return next_state;
		}

		/// <summary>
		/// Returns STS_INI, so this program remains in its init state.
		/// </summary>
		static short On_Init()
		{
			short next_state;

			next_state = CRTC.STS_INI;

			return next_state;
		}

		static short On_Process()
		{
			short next_state = CRTC.STS_PRO;
			return next_state;
		}

		static short On_End()
		{
			short next_state = CRTC.STS_END;
			return next_state;
		}

		/// <summary>
		/// Each handler returns its own state code, so a program in STS_END or STS_ERR stays there.
		/// </summary>
		static short On_Err()
		{
			short next_state = CRTC.STS_ERR;
			return next_state;
		}
	}
}
