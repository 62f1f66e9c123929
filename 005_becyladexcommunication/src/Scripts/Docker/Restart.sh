sh /cyladex/scripts/restart.sh {0}
