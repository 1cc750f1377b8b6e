/*
 * Specializes the shared command-return base for UIACommand, passing every constructor argument
 * straight to it.
 */
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.UIA {

    public class CommandReturn : BaseCommandReturn<UIACommand> {

        public CommandReturn(UIACommand aCommand, ReturnType aType, object aArgument)
            : base(aCommand, aType, aArgument) {
        }
    }
}
