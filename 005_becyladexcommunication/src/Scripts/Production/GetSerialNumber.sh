cat /cyladex/config/serialnumber
