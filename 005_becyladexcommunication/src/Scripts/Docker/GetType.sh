cat /cyladex/config/tdstype
