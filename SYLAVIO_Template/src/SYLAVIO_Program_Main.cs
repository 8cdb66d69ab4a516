using System.Iec61131Lib;
using Eclr;

namespace SYLAVIO_Template
{
    [FUNCTION("INT")]
    public class SYLAVIO_Program_Main
    {
        public static unsafe short __Process([VAR_INPUT("INT")] short inState)
        {
            short next_state = 99;

            CRTC.pMArea->inSystemCounter++;
            
            switch (inState)
            {
                case CRTC.STS_INI:
                    {
                        fnCreateEventTime(EN_EVENT_NO.Task01, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task02, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task03, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task04, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task05, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task06, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task07, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task08, 1);
                        fnCreateEventTime(EN_EVENT_NO.Task09, 1);

                        next_state = On_Init();
                        break;
                    }
                case CRTC.STS_PRO:
                    {
                        fnRunEvent(EN_EVENT_NO.Task01);
                        fnRunEvent(EN_EVENT_NO.Task02);
                        fnRunEvent(EN_EVENT_NO.Task03);
                        fnRunEvent(EN_EVENT_NO.Task04);
                        fnRunEvent(EN_EVENT_NO.Task05);
                        fnRunEvent(EN_EVENT_NO.Task06);
                        fnRunEvent(EN_EVENT_NO.Task07);
                        fnRunEvent(EN_EVENT_NO.Task08);
                        fnRunEvent(EN_EVENT_NO.Task09);

                        next_state = On_Process();
                        break;
                    }
                case CRTC.STS_END:
                    {
                        next_state = On_End();
                        break;
                    }
                case CRTC.STS_ERR:
                    {
                        next_state = On_Err();
                        break;
                    }
            }

            return next_state;
        }

        static short On_Init()
        {
            short next_state = CRTC.STS_INI;
            next_state = CRTC.STS_PRO;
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

        private const int EVENT_TASK_COUNT = 9;
        private const int MAX_EVENT_CYCLE = int.MaxValue;           // RT int_low의  최대값
        private const int TASK_DISABLE = -1;
        
        enum EN_EVENT_NO
        {
            Task01 = 0,
            Task02,
            Task03,
            Task04,
            Task05,
            Task06,
            Task07,
            Task08,
            Task09,
        };

        static int[] minEventTime = new int[EVENT_TASK_COUNT];          // 태스크의 cycle 시간        
        static int[] minCycleCount = new int[EVENT_TASK_COUNT];         // cycle Count 할때마다 값 증가

        static SYLAVIO_Program_Main()
        {
            for (int i = 0; i < minEventTime.Length; i++)
            {
                // 보드 Reboot 시 모든 event의 cycle time을 off상태로 초기화
                fnCreateEventTime((EN_EVENT_NO)i, TASK_DISABLE);
            }
        }

        /// <summary>
        /// 사용자 event의 cycleTime을 생성, ms단위로 설정
        /// </summary>
        /// <param name="enEventNo">사용자 지정 event</param>
        /// <param name="inSetEventTime">사용자 지정 cycleTime</param>
        static void fnCreateEventTime(EN_EVENT_NO enEventNo, int inSetEventTime)
        {
            int nEventNo = (int)enEventNo;

            if (nEventNo > minEventTime.Length)
                return;

            if (inSetEventTime > MAX_EVENT_CYCLE)
                return;

            minEventTime[nEventNo] = inSetEventTime;
        }

        /// <summary>
        /// cycle count가 cycle time의 배수 일 때 task event 발생
        /// 인자로 들어온 이벤트가 cycleTime = TASK_DISABLE 상황이면 태스크 이벤트 발생 하지 않음
        /// </summary>
        /// <param name="enEventNo">사용자 지정 event</param>
        static void fnRunEvent(EN_EVENT_NO enEventNo)
        {
            int nEventNo = (int)enEventNo;

            // eCLR에 등록해놓은 이벤트의 cycle time을 확인, off상태면 return
            if (minEventTime[nEventNo] == TASK_DISABLE)
                return;

            // cycle count를 1씩 증가
            minCycleCount[nEventNo]++;

            // cycle Count와 등록한 cycle Time 값이 동일하면 cycle Count를 초기화
            if (minCycleCount[nEventNo] >= minEventTime[nEventNo])
            {
                // 태스크 이벤트 활성화, PCOS_Pro.dat에서 이벤트에 등록한 스무계번호 순서대로 증가됨.
                Pcos.Resource.RaiseTaskEvent((ushort)nEventNo);
                minCycleCount[nEventNo] = 0;
            }
        }
    }
}
