using System;
using HncParameterSetModule;


namespace Hcl.Actor
{
    /// <summary>
    /// Action(hwp) Set  : hwp Actor 에 대응하는 입력 인터페이스

    /// </summary>
    public interface IHclParamActor : IHclActor
    {
        /// <summary>
        /// 명령에 해당하는 한셀 작업 초기화
        /// </summary>
        bool Init(HclCommand command);

        /// <summary>
        /// 명령 입력 field 초기값 
        /// </summary>
        bool GetDefault(HncParameterSet set);

        /// <summary>
        /// 명령 입력 field 조정
        /// </summary>
        /// <remarks>
        /// 타당성을 검사하는 이벤트 메시지
        /// </remarks>
        int Modify(HncParameterSet set);

        /// <summary>
        /// 명령에 해당하는 한셀 작업 수행
        /// </summary>
        bool Execute(HncParameterSet set);
    }
}
