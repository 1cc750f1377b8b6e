/*
 * Pairs a UserIgnore value with a Set in one object.
 */
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA {

    public class IgnoreSQLs {
        public Quest.Tuning.SQLWorkload.UserIgnore Ignore;
        public Set Set;
    }
}
