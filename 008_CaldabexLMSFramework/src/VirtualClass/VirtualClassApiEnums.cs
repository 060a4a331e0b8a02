namespace Caldabex.LMS.Framework.VirtualClass
{   
    ///<summary>
    ///default sco types
    ///</summary>    
    public enum sco_type
    {   
	    not_set		= 0,
	    content		= 1,
	    course		= 2,
	    curriculum  = 3,
        /// <summary>
        /// The name has a leading underscore because event is a C# keyword, and its value is 4.
        /// </summary>
        _event      = 4,
	    folder		= 5,
	    link		= 6,
	    meeting		= 7,
	    session		= 8,
	    tree		= 9
    }
    
    ///<summary>
    ///Status Codes
    ///this is the list of default status codes that can be returned in response to a request
    ///</summary>
    public enum StatusCodes :int
    {
        /// <summary>
        /// not_set is 0, so an unassigned field reads as not_set.
        /// </summary>
        not_set = 0,
        ok = 1,
        invalid = 2,
        no_access = 3,
        no_data = 4,
        too_much_data = 5,
        internal_error = 6,
    }
    
    ///<summary>
    ///Status Sub Codes
    ///this is the list of default status sub codes that can be returned in response to a request
    ///</summary>
    public enum StatusSubCodes:int
    {
        /// <summary>
        /// not_set is 0, so an unassigned sub code reads as not_set.
        /// </summary>
        not_set = 0,
        account_expired = 1,
        denied = 2,
        no_login = 3,
        no_quota = 4,
        not_available = 5,
        not_secure = 6,
        pending_activation = 7,
        pending_license = 8,
        sco_expired = 9,
        sco_not_started = 10,
        duplicate = 11,
        illegal_operation = 12,
        no_such_item = 13,
        range = 14,
        missing = 15,
        format = 16,
        user_suspended = 17,
        NotConnect = 18

    }
    
    ///<summary>
    ///Principal Types
    ///This is the list of default principal types that can be used to filter permissions
    ///</summary>
    public enum PrincipalTypes:int
    {        
        /// <summary>
        /// Numbering starts at 0 with admins, so an unset field reads as admins rather than as no
        /// principal.
        /// </summary>
        admins = 0,
        authors = 1,
        course_admins = 2,
        event_admins = 3,
        event_group = 4,
        everyone = 5,
        external_group = 6,
        external_user = 7,
        group = 8,
        guest = 9,
        learners = 10,
        live_admins = 11,
        seminar_admins = 12,
        user = 13
    }
    
    ///<summary>
    ///Permission IDs
    ///This is the list of default permission ids
    ///</summary>
    public enum PermissionID:int        
    {
        /// <summary>
        /// none is 0, so an unset permission reads as none.
        /// </summary>
        none = 0,
        admin = 1,
        author = 2,
        learner = 3,
        view = 4,
        host = 5,
        mini_host = 6,
        remove = 7,
        publish = 8,
        manage = 9,
        denied = 10
    }
    
    ///<summary>
    ///SCOtypes
    ///This is the list of default SCO types that can be returned from the API
    ///</summary>
    public enum SCOtype:int
    {
        /// <summary>
        /// Unlike sco_type, this enum has no event member, so folder is 4 here instead of 5 and the
        /// two enums cannot be cast into each other.
        /// </summary>
        not_set	    = 0,
        content	    = 1,
        course	    = 2,
        curriculum  = 3,
        folder	    = 4,
        link	    = 5,
        meeting	    = 6,
        session	    = 7,
        tree		= 8
    }
}
