logrotate -f /etc/logrotate.conf
